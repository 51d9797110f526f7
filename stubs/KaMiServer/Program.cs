// Stand-in for the card-key (licence) server: it always refuses. Every request, whatever its path,
// key or settings, gets HTTP 200 with the body "refused" (never "Box"), so it unlocks nothing.
using System;
using System.Net;
using System.Text;
using System.Threading;

public static class KaMi_Server
{
    private static readonly byte[] Refused = Encoding.UTF8.GetBytes("refused");

    /// <summary>
    /// Starts listening on http://127.0.0.1:port/ and answers every request with "refused".
    /// Stop it with the returned listener's Stop or Close.
    /// </summary>
    public static HttpListener Start(int port)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        listener.Start();
        Thread thread = new Thread(() => Serve(listener));
        thread.IsBackground = true;
        thread.Start();
        return listener;
    }

    private static void Serve(HttpListener listener)
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            try
            {
                context.Response.StatusCode = 200;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = Refused.Length;
                context.Response.OutputStream.Write(Refused, 0, Refused.Length);
                context.Response.OutputStream.Close();
            }
            catch (Exception)
            {
                // The client went away; keep serving the others.
            }
        }
    }
}

public static class Program
{
    public static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8765;
        KaMi_Server.Start(port);
        Console.WriteLine("listening on http://127.0.0.1:" + port + "/");
        Thread.Sleep(Timeout.Infinite);
    }
}
