// Stand-in for the vendor's activation server, which cannot be had here. It listens on
// 127.0.0.1 at the port given as its argument, reads each SOAP call of the activation client
// (ActivationService.WebReference.Service1) and answers it with an ActivationResult that
// refuses: it never grants a key, a trial or an activation, whatever it is asked.
using System;
using System.Linq;
using System.Net;
using System.Xml.Linq;

static class Program
{
    static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

    static void Main(string[] args)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + int.Parse(args[0]) + "/");
        listener.Start();
        Console.WriteLine("Activation server stand-in listening on http://127.0.0.1:" + args[0] + "/ (it refuses every call)");
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
            XElement argument = call.Elements().FirstOrDefault();
            string operation = call.Name.LocalName, value = argument == null ? "" : argument.Value.Trim();
            bool empty = value.Length == 0;
            string message = empty
                ? string.Format("{0} refused: no {1} given", operation, argument == null ? "argument" : argument.Name.LocalName)
                : string.Format("{0} refused for {1} '{2}'", operation, argument.Name.LocalName, value);
            Console.WriteLine(message);

            XNamespace ns = call.Name.Namespace;
            XDocument answer = new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                new XElement(ns + (operation + "Response"), new XElement(ns + (operation + "Result"),
                    new XElement(ns + "ErrorMessage", message),
                    new XElement(ns + "ErrorId", empty ? 2 : 1))))));
            context.Response.ContentType = "text/xml; charset=utf-8";
            answer.Save(context.Response.OutputStream);
            context.Response.Close();
        }
    }
}
