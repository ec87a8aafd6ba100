/*
 * Exposes a page's text field, div and button as typed properties, each found by its element id
 * through a find expression built anew on every read.
 */
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.TestTemplates;

namespace AutomationExample.ScreenObjects
{
    public class HtmlMainScreen : HtmlElementContainer
    {
        /// <summary>
        /// The Find instance goes to the base container, whose Get searches with it.
        /// </summary>
        public HtmlMainScreen(Find find) : base(find)
        {            
        }

        private const string Buttonid = "button1";
        private const string Textfieldid = "field1";
        private const string Divid = "target1";

        public HtmlInputText TextField1
        {
            get { return Get<HtmlInputText>(htmlFindExpression("id=field1")); }
        }

        /// <summary>
        /// Wraps one "attribute=value" clause, such as "id=field1", into a single-clause
        /// expression.
        /// </summary>
        private HtmlFindExpression htmlFindExpression(string clause)
        {
            return new HtmlFindExpression(new[] { clause });
        }

        public HtmlDiv Div1
        {
            get { return Get<HtmlDiv>(htmlFindExpression("id=target1")); }
        }

        public HtmlButton OkButton
        {
            get { return Get<HtmlButton>(htmlFindExpression("id=button1")); }
        }
    }
}
