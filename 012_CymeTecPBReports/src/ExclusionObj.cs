/*
 * Holds one application exclusion as an ID, an application file name and a publisher, with plain
 * get/set properties and no validation or derived values.
 */
namespace CymeTec.PBReports
{
    /// <summary>
    ///		Class to hold application exclusion data.
    /// </summary>
    public class ExclusionObj
    {
        private int _exclusionId;
        private string _application;
        private string _publisher;

        /// <summary>
        /// Leaves ExclusionId at 0 and both strings null until they are set.
        /// </summary>
        public ExclusionObj()
        {
        }

        #region properties

        public int ExclusionId
        {
            get { return _exclusionId; }
            set { _exclusionId = value; }
        }

        /// <summary>
        /// Application file name.
        /// </summary>
        public string Application
        {
            get { return _application; }
            set { _application = value; }
        }

        /// <summary>
        /// Unlike the event record, this publisher is readable through an ordinary getter.
        /// </summary>
        public string Publisher
        {
            get { return _publisher; }
            set { _publisher = value; }
        }

        #endregion
    }
}
