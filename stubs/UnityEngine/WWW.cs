// Stand-in for Unity's WWW and WWWForm: a form really posted over HTTP, waited on by yielding it from a coroutine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}

		public void AddField(string fieldName, int i)
		{
			AddField(fieldName, i.ToString(CultureInfo.InvariantCulture));
		}
	}

	public class WWW : IEnumerator, IDisposable
	{
		private static readonly HttpClient client = new HttpClient();

		private readonly Task<HttpResponseMessage> request;

		public WWW(string url, WWWForm form)
		{
			request = client.PostAsync(url, new FormUrlEncodedContent(form.fields));
		}

		public bool isDone
		{
			get { return request.IsCompleted; }
		}

		object IEnumerator.Current
		{
			get { return null; }
		}

		// A coroutine that yields this waits, a frame at a time, until the post is answered.
		bool IEnumerator.MoveNext()
		{
			return !isDone;
		}

		void IEnumerator.Reset()
		{
		}

		// Frees the answer once it has come; a post still on its way is left to finish.
		public void Dispose()
		{
			if (request.Status == TaskStatus.RanToCompletion) {
				request.Result.Dispose();
			}
		}
	}
}
