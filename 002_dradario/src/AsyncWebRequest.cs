/*
 * Downloads an HTTP response body asynchronously into a growing byte list. BeginGetResponse starts
 * the request; HandleResponseResult opens the response stream on a 200 status and starts the first
 * read. Each completed read goes to HandleReadResult, which trims the buffer to the bytes received
 * and calls ReadData to append them and start the next read. A zero-byte read closes everything
 * and raises FinishedAsyncRead. A failure or a non-OK status closes everything, raises
 * AsyncReadException and then also FinishedAsyncRead. The buffer, stream and collected bytes are
 * per-instance state shared by these callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;

namespace dradario
{
    /// <summary>
    /// A class designed to handle Asynchonous web requests
    /// </summary>
    public class AsyncWebRequest
    {
        /// <summary>
        /// Initial length of the read buffer and the starting value of Buffer_Size.
        /// </summary>
        public const int DEFAULT_BUFFER_SIZE = 1024;

        /// <summary>
        /// A new value takes effect only when the next buffer is allocated, in HandleResponseResult
        /// or ReadData.
        /// </summary>
        public int Buffer_Size { get { return _buffSize; } set { _buffSize = value; } }
        public event EventHandler<EventArgs> FinishedAsyncRead = delegate { };
        public event EventHandler<ExceptionEventArgs> AsyncReadException = delegate { };
        private List<byte> _requestData = new List<byte>();
        /// <summary>
        /// Returns a fresh array of every byte collected so far; it holds the full body only after
        /// FinishedAsyncRead fires without a preceding AsyncReadException.
        /// </summary>
        public byte[] requestData { get { return _requestData.ToArray(); } }

        private int _buffSize = DEFAULT_BUFFER_SIZE;
        private byte[] _BufferRead = new byte[DEFAULT_BUFFER_SIZE];

        private AsyncCallback _ReadCallback;

        private HttpWebRequest _request;
        private HttpWebResponse _response;
        public HttpWebResponse Response { get { return _response; } }
        private Stream _streamResponse;

        protected AsyncWebRequest()
        {
            // A single callback delegate is created once and reused for every read.
            _ReadCallback = new AsyncCallback(HandleReadResult);
        }

        public AsyncWebRequest(HttpWebRequest webRequest) : this()
        {
            _request = webRequest;
        }

        /// <summary>
        /// Appends the whole current buffer, so HandleReadResult must first shrink it to the bytes
        /// actually read. For example, a 300-byte read into a 1024-byte buffer is copied into a
        /// 300-byte array, and exactly 300 bytes are appended here before the next read starts in a
        /// fresh buffer.
        /// </summary>
        protected IAsyncResult ReadData()
        {
            _requestData.AddRange(_BufferRead);
            _BufferRead = new byte[Buffer_Size];
            return _streamResponse.BeginRead(_BufferRead, 0, Buffer_Size, _ReadCallback, this);
        }

        public IAsyncResult BeginGetResponse()
        {
            // The instance is passed as state, and completion continues in HandleResponseResult.
            return _request.BeginGetResponse(new AsyncCallback(HandleResponseResult), this);
        }



        protected void HandleResponseResult(IAsyncResult result)
        {
            try
            {
                _response = (HttpWebResponse)_request.EndGetResponse(result);
                // Only 200 OK proceeds to reading; any other status that EndGetResponse returns is
                // reported as an exception.
                if (_response.StatusCode == HttpStatusCode.OK)
                {
                    _streamResponse = _response.GetResponseStream();
                    _BufferRead = new byte[Buffer_Size];
                    // Nothing is appended here; the bytes from this first read are added by
                    // HandleReadResult through ReadData.
                    _streamResponse.BeginRead(_BufferRead, 0, Buffer_Size, _ReadCallback, this);
                }
                else
                {
                    HandleException(new Exception(string.Format("Html Response failed: {0}", _response.StatusCode)));
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        protected void HandleReadResult(IAsyncResult result)
        {
            try
            {
                int read = _streamResponse.EndRead(result);
                if (read > 0)
                {
                    byte[] smallBuffer = new byte[read];
                    // When read equals Buffer_Size, the full buffer is appended unchanged.
                    if (read < Buffer_Size)
                    {
                        Array.Copy(_BufferRead, smallBuffer, read);
                        _BufferRead = smallBuffer;
                    }
                    ReadData();
                }
                else
                {
                    // Zero means end of stream; the last, empty buffer is not appended.
                    Close();
                    OnFinishedAsyncRead();
                }
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Closes first, then reports the error, then raises FinishedAsyncRead, so Finished
        /// listeners are notified on failure as well as on success.
        /// </summary>
        private void HandleException(Exception ex)
        {
            Close();
            OnAsyncReadException(ex);
            OnFinishedAsyncRead();
        }

        public void Abort()
        {
            if (_request != null)
            {
                _request.Abort();
            }
        }

        /// <summary>
        /// Null checks allow Close to run before the response or stream exist, for example when the
        /// request itself failed.
        /// </summary>
        public void Close()
        {
            if (_response != null)
            {
                _response.Close();
            }
            if (_streamResponse != null)
            {
                _streamResponse.Close();
            }
        }

        protected virtual void OnFinishedAsyncRead()
        {
            // The handler is copied to a local so it cannot become null between the check and the
            // call.
            var handler = FinishedAsyncRead;
            if (handler != null)
            {
                handler(this, new EventArgs());
            }
        }

        private void OnAsyncReadException(Exception ex)
        {
            var handler = AsyncReadException;
            if (handler != null)
            {
                handler(this, new ExceptionEventArgs(ex));
            }
        }
    }
}
