// Stand-in for UnityEngine's WWW and WWWForm: file:// URLs read the file, others go over HTTP
// through System.Net.Http, a GET or, with a form, a multipart/form-data POST.
using System;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task loading;

        public WWW(string url) : this(url, null)
        {
        }

        public WWW(string url, WWWForm form)
        {
            loading = Load(url, form);
        }

        public bool isDone => loading.IsCompleted;
        // Null on success.
        public string error { get; private set; }
        public byte[] bytes { get; private set; }
        public string text => Encoding.UTF8.GetString(bytes ?? Array.Empty<byte>());

        async Task Load(string url, WWWForm form)
        {
            try
            {
                if (url.StartsWith("file://"))
                {
                    bytes = await File.ReadAllBytesAsync(url.Substring("file://".Length));
                    return;
                }
                HttpResponseMessage response = form == null ? await client.GetAsync(url) : await client.PostAsync(url, form.content);
                bytes = await response.Content.ReadAsByteArrayAsync();
                if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }
    }

    public class WWWForm
    {
        internal readonly MultipartFormDataContent content = new MultipartFormDataContent();

        public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
        {
            ByteArrayContent part = new ByteArrayContent(contents);
            part.Headers.ContentType = MediaTypeHeaderValue.Parse(mimeType);
            content.Add(part, fieldName, fileName);
        }
    }
}
