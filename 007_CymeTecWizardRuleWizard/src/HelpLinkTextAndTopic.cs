/*
 * Value pair that holds a help link's display text and the help topic it opens.
 */
namespace CymeTec.Wizard.RuleWizard
{
    public struct HelpLinkTextAndTopic
    {
        public string text;
        public string topic;

        public HelpLinkTextAndTopic(string Text, string Topic)
        {
            this.text = Text;
            this.topic = Topic;
        }
    }
}
