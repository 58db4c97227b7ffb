// Does the host's part for one page view: signs the user in, creates the part, sets its four
// shared settings and renders it to standard output.
// Arguments: user name, emxURL, portletSupportPage, cmdName, portletHeight.
namespace MxWebPart.Example
{
    using System;
    using System.IO;
    using System.Security.Principal;
    using System.Web;
    using System.Web.UI;

    public static class Program
    {
        public static void Main(string[] args)
        {
            Render(args, Console.Out);
            Console.Out.Flush();
        }

        public static void Render(string[] args, TextWriter writer)
        {
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            HttpContext.Current.User = new GenericPrincipal(new GenericIdentity(args[0]), new string[0]);

            MxWebPartDriver part = new MxWebPartDriver();
            part.emxURL = args[1];
            part.portletSupportPage = args[2];
            part.cmdName = args[3];
            part.portletHeight = args[4];

            HtmlTextWriter output = new HtmlTextWriter(writer);
            part.RenderControl(output);
            output.Flush();
        }
    }
}
