// Stand-in for the part of SharePoint's Microsoft.SharePoint.WebPartPages that the web part uses.
// SharePoint is the host program and no registry serves it: this holds only the called members,
// enough for the part to build and render as an ASP.NET control.
namespace Microsoft.SharePoint.WebPartPages
{
    using System;
    using System.Web.UI;

    public abstract class WebPart : Control
    {
        // A web part renders through RenderWebPart, as ASP.NET renders any control.
        protected override void Render(HtmlTextWriter writer)
        {
            RenderWebPart(writer);
        }

        protected virtual void RenderWebPart(HtmlTextWriter output)
        {
        }
    }

    public enum Storage
    {
        Shared
    }

    public class WebPartStorageAttribute : Attribute
    {
        public WebPartStorageAttribute(Storage storage)
        {
        }
    }

    public class FriendlyNameAttribute : Attribute
    {
        public FriendlyNameAttribute(string name)
        {
        }
    }

    public class ResourcesAttribute : Attribute
    {
        public ResourcesAttribute(string nameResourceId, string categoryResourceId, string descriptionResourceId)
        {
        }
    }
}
