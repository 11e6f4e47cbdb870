using System.Windows.Forms;


namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    // Holds the Target Item and Target Item which is parent(if present) 
    // and the Control associated with that TargetItem in the Form.
    public class CTreeNodeTargetItem
    {
        /// <summary>
        /// Links a target, its parent target and its editing control in the form.
        /// </summary>
        private CTarget m_targetItem;
        /// <summary>
        /// Null when the target has no parent.
        /// </summary>
        private CTarget m_targetItemParent;
        /// <summary>
        /// Not set by the constructor; stays null until assigned through the TargetControl
        /// property.
        /// </summary>
        private TargetControl m_targetControl;


        public CTreeNodeTargetItem(CTarget targetItem, CTarget targetItemParent)
        {
            m_targetItem = targetItem;
            m_targetItemParent = targetItemParent;
        }

        public CTarget TargetItem
        {
            set { m_targetItem = value; }
            get { return m_targetItem; }
        }

        public CTarget TargetItemParent
        {
            set { m_targetItemParent = value; }
            get { return m_targetItemParent; }
        }

        public TargetControl TargetControl
        {
            set { m_targetControl = value; }
            get { return m_targetControl; }
        }

    }

}
