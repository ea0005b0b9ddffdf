// Adds "View document" to the item menu of .ddoc files in document libraries. SharePoint's item
// menu calls Custom_AddDocLibMenuItems before its own entries; false lets those follow.
function Custom_AddDocLibMenuItems(m, ctx)
{
    if (/\.ddoc$/i.test(currentItemFileUrl))
    {
        var url = ctx.HttpRoot + "/_layouts/ViewDDocPage.aspx?SourceUrl=" + encodeURIComponent(currentItemFileUrl)
            + "&Source=" + encodeURIComponent(window.location.href);
        CAMOpt(m, "View document", "STSNavigate('" + url.replace(/'/g, "%27") + "')", "");
    }
    return false;
}
