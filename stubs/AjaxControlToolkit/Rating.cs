// Stand-in for the AjaxControlToolkit library (Rating): renders MaxRating stars, the first
// CurrentRating of them filled; unless ReadOnly each star is a postback link, and on that
// postback CurrentRating (kept in view state) takes the chosen value and Changed is raised.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class RatingEventArgs : EventArgs
    {
        public RatingEventArgs(string value) { Value = value; }
        public string Value { get; private set; }
    }

    public class Rating : WebControl, IPostBackEventHandler
    {
        public Rating() : base(HtmlTextWriterTag.Span) { }

        public event EventHandler<RatingEventArgs> Changed;

        public int CurrentRating
        {
            get { object v = ViewState["CurrentRating"]; return v == null ? 0 : (int)v; }
            set { ViewState["CurrentRating"] = value; }
        }

        public int MaxRating
        {
            get { object v = ViewState["MaxRating"]; return v == null ? 5 : (int)v; }
            set { ViewState["MaxRating"] = value; }
        }

        public bool ReadOnly
        {
            get { object v = ViewState["ReadOnly"]; return v != null && (bool)v; }
            set { ViewState["ReadOnly"] = value; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute("data-rating", CurrentRating.ToString());
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            for (int i = 1; i <= MaxRating; i++)
            {
                bool filled = i <= CurrentRating;
                // The star classes are fixed names here, whereas the toolkit's Rating takes them
                // from its FilledStarCssClass and EmptyStarCssClass properties.
                writer.AddAttribute(HtmlTextWriterAttribute.Class, filled ? "filledRatingStar" : "emptyRatingStar");
                writer.AddAttribute(HtmlTextWriterAttribute.Title, i.ToString());
                if (!ReadOnly && Enabled)
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(), true));
                writer.RenderBeginTag(ReadOnly || !Enabled ? HtmlTextWriterTag.Span : HtmlTextWriterTag.A);
                writer.Write(filled ? "&#9733;" : "&#9734;");
                writer.RenderEndTag();
            }
        }

        public void RaisePostBackEvent(string eventArgument)
        {
            if (ReadOnly || !Enabled) return;
            Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
            int value = int.Parse(eventArgument);
            if (value < 1 || value > MaxRating) return;
            CurrentRating = value;
            if (Changed != null) Changed(this, new RatingEventArgs(eventArgument));
        }
    }
}
