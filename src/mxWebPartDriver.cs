namespace MxWebPart
{
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.UI;
    using System.Xml.Serialization;

    using Microsoft.SharePoint.WebPartPages;

    //WebPart Properties
    [
        XmlRoot(
            Namespace = "MxWebPart"), 
        DefaultProperty("text")]
    [ToolboxData("<{0}:MxWebPart runat=server></{0}:MxWebPart>")]
    public class MxWebPartDriver : Microsoft.SharePoint.WebPartPages.WebPart
    {
        // Render this Web Part to the output parameter specified.
        protected override void RenderWebPart(HtmlTextWriter output)
        {
            // Assumes an HTTP context with an authenticated user, since the identity name is used
            // without a null check.
            string userName = System.Web.HttpContext.Current.User.Identity.Name;

            //strip the domain from username if there is one.
            string domain = "";
            int domainslashPos = userName.IndexOf('\\');

            // A backslash at position 0, or none at all, leaves the domain empty and the name
            // unchanged; "CORP\jsmith" gives domain "CORP" and user "jsmith".
            if (domainslashPos > 0)
            {
                string[] split = userName.Split('\\');
                domain = split[0]; //domain
                userName = split[1]; //username
            }

            // emxURL and portletSupportPage are joined exactly as stored, so any separator between
            // them has to be part of one of the values; only the three query values are
            // URL-encoded.
            string portletSupportUrl = emxURL + portletSupportPage + "?_commandName=" + HttpUtility.UrlEncode(cmdName) + "&_remoteUser=" + HttpUtility.UrlEncode(userName) + "&_domain=" + HttpUtility.UrlEncode(domain);

            // The whole URL is attribute-encoded again, so "&" becomes "&amp;" in the markup and
            // the browser decodes it back; the height is inserted as given, for example "400".
            string iframeTag = "\n<iframe height=\"" + HttpUtility.HtmlAttributeEncode(portletHeight) + "\" width=\"100%\" src=\"" + HttpUtility.HtmlAttributeEncode(portletSupportUrl) + "\"></iframe>\n";
            output.Write(iframeTag);
        }

        // All connection information that will be serialized and displayed in the EditControl
        private string _cmdName = "";
        private string _portletHeight = "";
        private string _emxURL = "";
        private string _portletSupportPage = "";

        /// <summary>
        /// Shared storage keeps one value per web part instance for every user, and the XML element
        /// name matches the property name.
        /// </summary>
        [
        WebPartStorageAttribute(Storage.Shared),
        FriendlyNameAttribute("cmdName"),
        Description("Text Property"),
        Category("Miscellaneous"),
        DefaultValue(""),
        XmlElementAttribute("cmdName", IsNullable = false),
        ResourcesAttribute(
            "cmdNameLiteral", "Advanced", "cmdName"), Browsable(true)]
        public string cmdName
        {
            get
            {
                return _cmdName;
            }

            set
            {
                _cmdName = value;
            }
        }

        [
        WebPartStorageAttribute(Storage.Shared),
        FriendlyNameAttribute("portletHeight"),
        Description("Text Property"),
        Category("Miscellaneous"),
        DefaultValue(""),
        XmlElementAttribute("portletHeight", IsNullable = false),
        ResourcesAttribute(
            "portletHeightLiteral", "Advanced", "portletHeight"), Browsable(true)]
        public string portletHeight
        {
            get
            {
                return _portletHeight;
            }

            set
            {
                _portletHeight = value;
            }
        }

        [
        WebPartStorageAttribute(Storage.Shared),
        FriendlyNameAttribute("emxURL"),
        Description("Text Property"),
        Category("Miscellaneous"),
        DefaultValue(""),
        XmlElementAttribute("emxURL", IsNullable = false),
        ResourcesAttribute(
             "emxURLLiteral", "Advanced", "emxURL"), Browsable(true)]
        public string emxURL
        {
            get
            {
                return _emxURL;
            }

            set
            {
                _emxURL = value;
            }
        }

        /// <summary>
        /// Appended directly after emxURL, before "?_commandName=".
        /// </summary>
        [
        WebPartStorageAttribute(Storage.Shared),
        FriendlyNameAttribute("portletSupportPage"),
        Description("Text Property"),
        Category("Miscellaneous"),
        DefaultValue(""),
        XmlElementAttribute("portletSupportPage", IsNullable = false),
        ResourcesAttribute(
        "portletSupportPageLiteral", "Advanced", "portletSupportPage"), Browsable(true)]
        public string portletSupportPage
        {
            get
            {
                return _portletSupportPage;
            }

            set
            {
                _portletSupportPage = value;
            }
        }
    }
}
