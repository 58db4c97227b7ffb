/*
 * Renders the part through the example host's Render with a fixed emxURL and support page, then
 * checks the iframe markup it writes.
 */
namespace MxWebPart.Tests
{
    using System.IO;
    using Xunit;

    public class MxWebPartDriverTests
    {
        private static string Render(string user, string cmdName, string portletHeight)
        {
            StringWriter text = new StringWriter();
            // Arguments go in host order: user, emxURL, portletSupportPage, cmdName,
            // portletHeight.
            MxWebPart.Example.Program.Render(new[] { user, "http://127.0.0.1:8080/app/", "support.jsp", cmdName, portletHeight }, text);
            return text.ToString();
        }

        [Fact]
        public void RendersIframeForSignedInUser()
        {
            // "CORP\jdoe" splits into _remoteUser=jdoe and _domain=CORP, the command is
            // URL-encoded, and query separators appear as &amp;.
            Assert.Equal("\n<iframe height=\"400\" width=\"100%\" src=\"http://127.0.0.1:8080/app/support.jsp?_commandName=Open+Parts%26Docs&amp;_remoteUser=jdoe&amp;_domain=CORP\"></iframe>\n",
                Render("CORP\\jdoe", "Open Parts&Docs", "400"));
        }

        /// <summary>
        /// With no domain, or an empty one before the backslash, the whole name is sent and _domain
        /// stays empty.
        /// </summary>
        [Theory]
        [InlineData("jsmith", "_remoteUser=jsmith&amp;_domain=\"")]
        [InlineData("\\jsmith", "_remoteUser=%5cjsmith&amp;_domain=\"")]
        public void NameWithoutLeadingDomainGoesThroughWhole(string user, string query)
        {
            Assert.Contains(query, Render(user, "Open", "400"));
        }

        [Fact]
        public void ValuesAreUrlAndAttributeEncoded()
        {
            // The height is attribute-encoded, while the command is URL-encoded with lowercase
            // hex.
            string iframe = Render("CORP\\jdoe", "a&b=\"c", "4\"00");
            Assert.Contains("height=\"4&quot;00\"", iframe);
            Assert.Contains("_commandName=a%26b%3d%22c&amp;", iframe);
        }
    }
}
