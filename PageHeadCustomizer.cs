namespace wssDigiDoc {
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Xml.Serialization;
    using Microsoft.SharePoint;
    using Microsoft.SharePoint.Administration;
    using Microsoft.SharePoint.Utilities;
    using Microsoft.SharePoint.WebControls;

    /// <summary>
    /// Adds the menu script and, when the feature property is set, a global saveAsSystemUser
    /// variable to the page.
    /// </summary>
    public class PageHeadCustomizer : WebControl {
      protected override void OnLoad(EventArgs e) {
         // Must ensure that child controls are added to controls tree in OnLoad.
         // Otherwise it won't work at all (happens too late)

         EnsureChildControls();
         base.OnLoad(e);
      }

      /// <summary>
      /// Creates child controls before rendering.
      /// </summary>
      protected override void CreateChildControls() {
         base.CreateChildControls();

	    SPContext ctx = SPContext.GetContext(Context);
	    if (ctx != null) { //load mappings from feature property
		// Must match the wssDigiDoc feature id also used in ddocEventHandler.
		SPFeature feature = ctx.SiteFeatures[new Guid("2889137A-14BF-422c-B2D8-5E1F41B33480")]; //wssDigiDoc feature id 
		if (feature != null) {
			SPFeatureProperty prop = feature.Properties["SaveAsSystemUser"];
			if (prop != null) {
				string saveAsSystemUser = prop.Value;
				string script = SaveAsSystemUserScript(saveAsSystemUser);
				// The property value goes straight into script, so it must be a JavaScript literal
				// such as true or false.
				Controls.Add(new Literal{ Text = script});
			}
		}
	    }

	    ScriptLink link = new ScriptLink();
	    link.Name = "dd_menuitem.js";
	    link.Language = "javascript";
	    Controls.Add(link);
	}

	public string SaveAsSystemUserScript(string saveAsSystemUser) {
		// The value is lower-cased, so True becomes the JavaScript literal true.
		return "<script type=\"text/javascript\">var saveAsSystemUser = " + saveAsSystemUser.ToLower() + ";</script>";
	}
    } 
}
