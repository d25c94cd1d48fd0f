using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using BelsaTra.Utils;
using Xunit;

namespace LibraryTests
{
    public class HttpFileUploaderTests
    {
        [Fact]
        public void UploadPostsParametersThenFilesAndReturnsTheResponse()
        {
            // Port 0 lets the OS pick a free port. The finder is stopped so HttpListener can bind
            // that port.
            TcpListener portFinder = new TcpListener(IPAddress.Loopback, 0);
            portFinder.Start();
            int port = ((IPEndPoint)portFinder.LocalEndpoint).Port;
            portFinder.Stop();
            // HttpListener prefixes must end in '/'.
            string url = "http://127.0.0.1:" + port + "/upload/";

            string file = Path.GetTempFileName();
            File.WriteAllText(file, "file body");
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // GetContext blocks, so the server runs on its own task while Upload runs on this
                // thread.
                Task<string[]> server = Task.Run(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    // Read as UTF-8 so that "Jörg" compares as sent.
                    string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string[] received = { context.Request.HttpMethod, context.Request.ContentType, body };
                    byte[] answer = Encoding.UTF8.GetBytes("stored 1 file");
                    context.Response.OutputStream.Write(answer, 0, answer.Length);
                    context.Response.Close();
                    return received;
                });

                HttpFileUploader uploader = new HttpFileUploader(url);
                // A fixed boundary makes the body predictable enough for the exact comparison
                // below.
                uploader.Boundary = "XyZ";
                uploader.Parameters = new NameValueCollection { { "user", "Jörg" } };
                uploader.Files.Add("attachment", file);
                Assert.Equal("stored 1 file", uploader.Upload());

                // The 10-second bound makes a stuck server fail the test instead of hanging it.
                Assert.True(server.Wait(10000));
                Assert.Equal("POST", server.Result[0]);
                Assert.Equal("multipart/form-data; boundary=XyZ", server.Result[1]);
                // Every part opens with CRLF and "--XyZ", parameters come before files, and the
                // body closes with "--XyZ--". The filename is the full local path.
                Assert.Equal(
                    "\r\n--XyZ\r\n" +
                    "Content-Disposition: form-data; name=\"user\";\r\n\r\nJörg" +
                    "\r\n--XyZ\r\n" +
                    "Content-Disposition: form-data; name=\"attachment\"; filename=\"" + file + "\"\r\n" +
                    "Content-Type: application/octet-stream\r\n\r\nfile body" +
                    "\r\n--XyZ--\r\n", server.Result[2]);
            }
            File.Delete(file);
        }
    }
}
