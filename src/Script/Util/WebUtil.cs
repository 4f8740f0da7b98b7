/*
 * Sends JSON through a blocking HTTP POST built on HttpWebRequest. The generic overloads serialize
 * the payload with Json.NET and can deserialize the reply. Every overload goes through the string
 * Post, which writes the UTF-8 body, reads the whole response as text and returns an empty string
 * when getting or reading the response throws.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Text;

public class WebUtil
{
    /// <summary>
    /// Failures inside Post reach this method as an empty reply string rather than as an exception,
    /// and that string is handed straight to the deserializer.
    /// </summary>
    public static R Post<S, R>(string url, S sendObject) where S : class where R : class
    {
        var str = JsonConvert.SerializeObject(sendObject);
        var response = Post(url, str);
        var res = JsonConvert.DeserializeObject<R>(response);
        return res;
    }

    public static string Post<S>(string url, S sendObject) where S : class
    {
        var str = JsonConvert.SerializeObject(sendObject);
        var response = Post(url, str);
        return response;
    }

    /// <summary>
    /// Blocks the calling thread. Timeout and ReadWriteTimeout are in milliseconds, so 180000 is
    /// three minutes each. KeepAlive false closes the connection after the call.
    /// </summary>
    public static string Post(string url, string jsonData)
    {
        HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);

        request.Method = "POST";
        request.ContentType = "application/json";
        request.Timeout = 180000;
        request.ReadWriteTimeout = 180000;
        request.KeepAlive = false;

        byte[] data = Encoding.UTF8.GetBytes(jsonData);
        request.ContentLength = data.Length;
        Stream stream;
        // Only the listed exception types are caught; others propagate to the caller. After an
        // abort, execution still continues to the response step below.
        try
        {
            stream = request.GetRequestStream();
            stream.Write(data, 0, data.Length);
            stream.Close();
        }
        catch (ProtocolViolationException)
        {
            request.Abort();
        }
        catch (WebException)
        {
            request.Abort();
        }
        catch (ObjectDisposedException)
        {
            request.Abort();
        }
        catch (System.InvalidOperationException)
        {
            request.Abort();
        }
        catch (System.NotSupportedException)
        {
            request.Abort();
        }

        HttpWebResponse myResponse = null;
        string returnValue = string.Empty;
        // Any exception while getting or reading the response is caught, leaving returnValue as an
        // empty string.
        try
        {
            myResponse = (HttpWebResponse)request.GetResponse();

            Stream s = myResponse.GetResponseStream();
            // Disposing the reader also closes the response stream.
            using (StreamReader myStreamReader = new StreamReader(s))
            {
                returnValue = myStreamReader.ReadToEnd();
            }
        }
        catch (System.Exception)
        {
            request.Abort();
        }
        finally
        {
            // A failure while closing is absorbed by aborting the request, so the method still
            // returns normally.
            if (myResponse != null)
            {
                try
                {
                    myResponse.Close();
                }
                catch
                {
                    request.Abort();
                } 
            }
        }

        return returnValue;
    }
}
