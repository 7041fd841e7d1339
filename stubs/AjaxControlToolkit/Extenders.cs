// Stand-in for the AjaxControlToolkit library (TextBoxWatermarkExtender, CalendarExtender): each
// extender finds its target text box (TargetControlID, in the same naming container) before
// rendering and sets attributes on it instead of attaching a client script.
using System;
using System.Web;
using System.Web.UI;

namespace AjaxControlToolkit
{
    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }

        protected IAttributeAccessor FindTarget()
        {
            IAttributeAccessor target = NamingContainer.FindControl(TargetControlID) as IAttributeAccessor;
            if (target == null)
                throw new HttpException("Extender " + ID + ": target control '" + TargetControlID + "' not found.");
            return target;
        }
    }

    // The watermark becomes the text box's placeholder, so it is never posted back as a value.
    public class TextBoxWatermarkExtender : ExtenderControlBase
    {
        public string WatermarkText
        {
            get { return (string)ViewState["WatermarkText"] ?? ""; }
            set { ViewState["WatermarkText"] = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            FindTarget().SetAttribute("placeholder", WatermarkText);
        }
    }

    // The calendar becomes a date-format hint on the text box (the date is typed in that format).
    public class CalendarExtender : ExtenderControlBase
    {
        private string format = "dd/MM/yyyy";

        public string Format
        {
            get { return format; }
            set { format = value; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            IAttributeAccessor target = FindTarget();
            target.SetAttribute("title", Format);
            target.SetAttribute("data-date-format", Format);
            if (target.GetAttribute("placeholder") == null) target.SetAttribute("placeholder", Format);
        }
    }
}
