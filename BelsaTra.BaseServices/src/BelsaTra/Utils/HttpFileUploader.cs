/*
 * Builds a multipart/form-data POST body in memory from name/value parameters and from files read
 * off disk, sends it to the URL given at construction, and returns the response body as text.
 * Upload drives the flow. It sets the content type from the current boundary, then calls
 * CreateRequestStream, which uses AddBoundary, AddParameter and AddFile to append to the shared
 * requestDataStream. Upload then copies that stream into the web request. The boundary is read
 * when Upload runs, so a value assigned through Boundary beforehand appears in both the header and
 * the body.
 */
using System;
using System.Text;
using System.Net;
using System.Collections.Specialized;
using System.IO;

namespace BelsaTra.Utils
{
    public class HttpFileUploader
    {
        private string url;
        private NameValueCollection _params;
        private NameValueCollection files;
        private string boundary;
        /// <summary>
        /// Both fields are rebuilt from the current boundary on each CreateRequestStream call, so
        /// an uploader can be reused after Boundary, Parameters or Files change.
        /// </summary>
        private byte[] boundaryBytes;
        private MemoryStream requestDataStream;

        public HttpFileUploader( string url )
        {
            this.url = url;

            this.files = new NameValueCollection( );


            this._params = new NameValueCollection( );


            // The default boundary is a run of dashes followed by the current tick count in hex,
            // so uploaders created at different ticks get different boundaries.
            this.boundary = "----------------------------" + DateTime.Now.Ticks.ToString( "x" );
        }


        public NameValueCollection Parameters
        {
            get
            {
                return _params;
            }

            set
            {
                _params = value;
            }
        }


        /// <summary>
        /// Maps each form field name to a file path. AddFile opens that path for reading and also
        /// sends it unchanged as the filename in the part header.
        /// </summary>
        public NameValueCollection Files
        {
            get
            {
                return files;
            }

            set
            {
                files = value;
            }
        }


        public string Boundary
        {
            get
            {
                return boundary;
            }

            set
            {
                boundary = value;
            }
        }


        public string Upload( )
        {
            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create( url );
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "multipart/form-data; boundary=" + boundary;

            using( Stream requestStream = CreateRequestStream( ) )
            {
                // ContentLength must be set before GetRequestStream is called, so the whole body
                // is built in memory first to learn its length.
                httpWebRequest.ContentLength = requestStream.Length;

                using( Stream stream = httpWebRequest.GetRequestStream( ) )
                {
                    // The body is copied into one array and written in a single call, so the body
                    // is held in memory twice during the send.
                    byte[] buffer = new byte[requestStream.Length];
                    requestStream.Read( buffer, 0, buffer.Length );
                    stream.Write( buffer, 0, buffer.Length );
                }
            }



            using( WebResponse webResponse = httpWebRequest.GetResponse( ) )
            {
                using( Stream webResponseStream = webResponse.GetResponseStream( ) )
                {
                    // StreamReader's defaults decode the response as UTF-8 unless a byte-order
                    // mark indicates another encoding.
                    StreamReader streamReader = new StreamReader( webResponseStream );
                    return streamReader.ReadToEnd( );
                }
            }
        }

        /// <summary>
        /// Layout: a boundary, then each parameter followed by a boundary, then each file followed
        /// by a boundary; the last boundary is the closing one. Parameters always come before files.
        /// </summary>
        private Stream CreateRequestStream( )
        {

            requestDataStream = new MemoryStream( );


            boundaryBytes = Encoding.ASCII.GetBytes( "\r\n--" + boundary + "\r\n" );


            AddBoundary( );


            foreach( string key in this.Parameters.Keys )
            {
                AddParameter( key, this.Parameters[key] );


                AddBoundary( );
            }


            foreach( string key in this.Files.Keys )
            {
                AddFile( key, this.Files[key] );


                AddBoundary( );
            }


            // The last boundary's CRLF is overwritten to make it the closing delimiter "--boundary--".
            requestDataStream.Position -= 2;
            // Worked example with boundary B: the body ends in "\r\n--B\r\n". Stepping back two
            // bytes and writing the four bytes "--\r\n" turns that tail into "\r\n--B--\r\n". With
            // no parameters and no files, the opening boundary is the one that becomes the closing
            // delimiter.
            requestDataStream.Write( Encoding.ASCII.GetBytes( "--\r\n" ), 0, 4 );

            // Rewound so that Upload reads the body from its first byte.
            requestDataStream.Position = 0;
            return requestDataStream;
        }

        private void AddBoundary( )
        {
            requestDataStream.Write( boundaryBytes, 0, boundaryBytes.Length );
        }
        private void AddParameter( string name, string value )
        {
            // The value follows the blank line that ends the part header. Name and value are
            // encoded as UTF-8, while the boundaries are ASCII.
            string source = "Content-Disposition: form-data; name=\"{0}\";\r\n\r\n{1}";
            source = string.Format( source, name, value );
            byte[] bytes = Encoding.UTF8.GetBytes( source );


            requestDataStream.Write( bytes, 0, bytes.Length );

        }

        private void AddFile( string name, string filename )
        {
            // Every file part is labelled application/octet-stream, whatever the file contains.
            string source = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: application/octet-stream\r\n\r\n";
            source = string.Format( source, name, filename );
            byte[] bytes = Encoding.UTF8.GetBytes( source );


            requestDataStream.Write( bytes, 0, bytes.Length );

            // FileShare.ReadWrite lets the file be read even while another handle has it open for
            // writing.
            using( FileStream fileStream = new FileStream( filename, FileMode.Open, FileAccess.Read,
                FileShare.ReadWrite ) )
            {

                // The file is copied in 16384-byte chunks, and the loop ends when Read returns 0
                // at end of file.
                byte[] buffer = new byte[16384];
                int bytesRead = 0;


                while( ( bytesRead = fileStream.Read( buffer, 0, buffer.Length ) ) != 0 )
                {

                    requestDataStream.Write( buffer, 0, bytesRead );
                }
            }

        }

    }
}
