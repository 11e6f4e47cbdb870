/*
 * Declares an empty internal class; it imports CymeTec.Common but holds nothing.
 */
using System.Xml.XPath;
using CymeTec.Common;

namespace ncbrowser64 {
	class ncBrowserPre {
	}
}
