// Stand-in for SharePoint's web controls: plain objects over ASP.NET, not the real product.
using System;
using System.Web;
using System.Web.UI;
using Microsoft.SharePoint.Utilities;

namespace Microsoft.SharePoint.WebControls
{
    /// <summary>
    /// The site and web of a request: the site collection at the request's scheme and host.
    /// </summary>
    public class SPContext
    {
        SPContext(SPSite site)
        {
            Site = site;
        }

        public SPSite Site { get; private set; }
        public SPWeb Web { get { return Site.OpenWeb(); } }
        public SPFeatureCollection SiteFeatures { get { return Site.Features; } }

        public static SPContext GetContext(HttpContext context)
        {
            SPContext spContext = context.Items[typeof(SPContext)] as SPContext;
            if (spContext == null)
            {
                spContext = new SPContext(new SPSite(context.Request.Url.GetLeftPart(UriPartial.Authority)));
                context.Items[typeof(SPContext)] = spContext;
            }
            return spContext;
        }
    }

    public class SPControl : Control
    {
        public static SPSite GetContextSite(HttpContext context)
        {
            return SPContext.GetContext(context).Site;
        }
    }

    /// <summary>A page under /_layouts/, with the site and web of the request.</summary>
    public class LayoutsPageBase : Page
    {
        public new SPSite Site { get { return SPContext.GetContext(Context).Site; } }
        public SPWeb Web { get { return SPContext.GetContext(Context).Web; } }
    }

    /// <summary>A script element for a file under /_layouts/.</summary>
    public class ScriptLink : Control
    {
        public string Name { get; set; }
        public string Language { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<script language=\"" + Language + "\" type=\"text/javascript\" src=\"/_layouts/" + Name + "\"></script>");
        }
    }

    /// <summary>The form digest, a hidden input that SPUtility.ValidateFormDigest checks.</summary>
    public class FormDigest : Control
    {
        protected override void Render(HtmlTextWriter writer)
        {
            writer.Write("<input type=\"hidden\" name=\"__REQUESTDIGEST\" value=\"" + SPUtility.FormDigestValue + "\" />");
        }
    }

    /// <summary>
    /// Loads the controls that active features registered for its ControlId.
    /// </summary>
    public class DelegateControl : Control
    {
        public string ControlId { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            foreach (var registered in SPContext.GetContext(Context).Site.Controls)
            {
                if (registered.Id == ControlId)
                    Controls.Add((Control)Activator.CreateInstance(registered.Class));
            }
        }
    }
}
