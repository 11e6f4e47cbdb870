/*
 * Declares an empty internal class that holds no state or behavior.
 */
using System.Xml.XPath;

namespace ncbrowser64 {
	class ncBrowser {
	}
}
