/*
 * Sends JSON requests by HTTP POST to several configured services and returns each reply as a
 * JObject, turning failures into error JObjects instead of throwing them. The HIS and insurance
 * wrappers copy their config into the serviceURL and authorization fields, then call
 * invokeIrisService, which reads those fields. The center calls first write the target URL into
 * Global.curEvt.URL, and the private overloads then read it. Every public call logs its request
 * and response in a finally block. Center calls also post a log record through saveCenterLog,
 * which goes through invokeInsuService.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Security.Cryptography;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace DordaVik.Helper
{
	internal class InvokeHelper
	{
		/// <summary>
		/// Each call to invokeHISService or invokeInsuService overwrites this and authorization.
		/// invokeIrisService reads them, and the wrappers' finally blocks read this one again for
		/// the log line.
		/// </summary>
		private string serviceURL;

		private string authorization;

		/// <summary>
		/// Posts data as UTF-8 JSON with the current Authorization header. Any exception becomes a
		/// setExceptionJson result with code -1 and serviceDesc, including network errors, HTTP
		/// error statuses and a reply that is not a JSON object.
		/// </summary>
		public JObject invokeIrisService(string data, string serviceDesc)
		{
			string responseText = "";
			JObject jObject = new JObject();
			try
			{
				// This sets the protocol for the whole process, so every later
				// ServicePointManager-based request uses TLS 1.2 only.
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(serviceURL);
				byte[] bytes = Encoding.GetEncoding("UTF-8").GetBytes(data);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentLength = bytes.Length;
				httpWebRequest.ContentType = "application/json";
				httpWebRequest.Headers.Add("Authorization", authorization);
				httpWebRequest.MaximumAutomaticRedirections = 1;
				httpWebRequest.AllowAutoRedirect = true;
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				// GetResponse throws a WebException for HTTP error statuses, so the caller gets
				// ex.Message rather than the error body.
				HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);
				responseText = streamReader.ReadToEnd();
				streamReader.Close();
				httpWebResponse.Close();
				// Parse throws if the body is an array, HTML or empty, and the catch below handles
				// it.
				jObject = JObject.Parse(responseText);
				return jObject;
			}
			catch (Exception ex)
			{
				jObject = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
				responseText = JsonConvert.SerializeObject(jObject);
				return jObject;
			}
		}

		public JObject invokeHISService(string data, string serviceDesc)
		{
			JObject jObject = new JObject();
			try
			{
				serviceURL = string.Format("{0}/{1}", Global.hisConfig.ip, Global.hisConfig.url);
				authorization = Global.hisConfig.authorization;
				// invokeIrisService catches its own errors, so this catch mainly covers failures
				// reading Global.hisConfig.
				jObject = invokeIrisService(data, serviceDesc);
				return jObject;
			}
			catch (Exception ex)
			{
				jObject = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
				return jObject;
			}
			finally
			{
				Global.writeLog_Iris(serviceDesc + "(" + serviceURL + ")", JsonHelper.Compress(data), JsonHelper.Compress(jObject));

			}
		}

		/// <summary>
		/// Same flow as invokeHISService but with insuConfig, and the response is logged as
		/// serialized text. saveCenterLog also uses this method as its transport.
		/// </summary>
		public JObject invokeInsuService(string data, string serviceDesc)
		{
			string responseText = "";
			JObject jObject = new JObject();
			try
			{
				serviceURL = string.Format("{0}/{1}", Global.insuConfig.ip, Global.insuConfig.url);
				authorization = Global.insuConfig.authorization;
				 jObject = invokeIrisService(data, serviceDesc);
				responseText = JsonConvert.SerializeObject(jObject);
				return jObject;
			}
			catch (Exception ex)
			{
				 jObject = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
				responseText = JsonConvert.SerializeObject(jObject);
				return jObject;
			}
			finally
			{
				Global.writeLog_Iris(serviceDesc + "(" + serviceURL + ")", JsonHelper.Compress(data), responseText);

			}
		}

		/// <summary>
		/// Posts to whatever Global.curEvt.URL holds, so the public overloads must set it first.
		/// Error results use the infcode and err_msg keys.
		/// </summary>
		private JObject invokeCenterService(string data)
		{
			string responseText = "";
			JObject jObject = new JObject();
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Global.curEvt.URL);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/json";
				httpWebRequest.Headers.Add("apikey", "<CENTER_API_KEY>");
				httpWebRequest.Accept = "text/html, application/xhtml+xml, */*";
				byte[] bytes = Encoding.UTF8.GetBytes(data);
				httpWebRequest.ContentLength = bytes.Length;
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				HttpWebResponse httpWebResponse;
				// An HTTP error status or connection failure ends the call with a -99 result, and
				// no error body is read.
				try
				{
					httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				}
				catch (WebException ex)
				{
					httpWebResponse = (ex.Response as HttpWebResponse);
					return JsonHelper.setExceptionJson(-99, "centerServeiceInvok中获得响应流异常", ex.Message);
				}
				Stream responseStream = httpWebResponse.GetResponseStream();
				StreamReader streamReader = new StreamReader(responseStream);
				responseText = streamReader.ReadToEnd();
				streamReader.Close();
				jObject = JObject.Parse(responseText);
				return jObject;
			}
			catch (Exception ex)
			{
				responseText = "调用中心服务异常" + ex.Message;
				jObject.Add("infcode", -1);
				jObject.Add("err_msg", "invokeCenterService(1):" + ex.Message);
				return jObject;
			}
		}

		/// <summary>
		/// Same as the overload above but with a different apikey, and errors are reported under
		/// RET_CODE and RET_MSG.
		/// </summary>
		private JObject invokeCenterService_InvNO(string data)
		{
			string responseText = "";
			JObject jObject = new JObject();
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Global.curEvt.URL);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/json";
				httpWebRequest.Headers.Add("apikey", "<INVOICE_API_KEY>");
				httpWebRequest.Accept = "text/html, application/xhtml+xml, */*";
				byte[] bytes = Encoding.UTF8.GetBytes(data);
				httpWebRequest.ContentLength = bytes.Length;
				Stream requestStream = httpWebRequest.GetRequestStream();
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				HttpWebResponse httpWebResponse;
				try
				{
					httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				}
				catch (WebException ex)
				{
					httpWebResponse = (ex.Response as HttpWebResponse);
					return JsonHelper.setExceptionJson(-99, "invokeCenterService_InvNO中获得响应流异常", ex.Message);
				}
				Stream responseStream = httpWebResponse.GetResponseStream();
				StreamReader streamReader = new StreamReader(responseStream);
				responseText = streamReader.ReadToEnd();
				streamReader.Close();
				jObject = JObject.Parse(responseText);
				return jObject;
			}
			catch (Exception ex)
			{
				responseText = "调用中心服务异常" + ex.Message;
				jObject.Add("RET_CODE", -1);
				jObject.Add("RET_MSG", "invokeCenterService_InvNO:" + ex.Message);
				return jObject;
			}
		}

		/// <summary>
		/// The inner call already turns its failures into infcode results, so this catch covers
		/// errors such as null data or missing Global.inf.
		/// </summary>
		public JObject invokeCenterService(string funNO, JObject data)
		{
			JObject jObject = new JObject();
			string responseText = "";
			try
			{
				Global.curEvt.URL = Global.inf.centerURL;
				jObject = invokeCenterService(data.ToString());
				responseText = JsonHelper.Compress(jObject);
				return jObject;
			}
			catch (Exception ex)
			{
				// JObject.Add throws on a duplicate property name. If Compress failed after a
				// successful call, jObject may already hold these keys.
				if (jObject["infcode"] == null)
				{
					jObject.Add("infcode", -1);
				}
				if (jObject["err_msg"] == null)
				{
					jObject.Add("err_msg", "invokeCenterService(2):" + ex.Message);
				}
				responseText = JsonHelper.Compress(jObject);
				return jObject;
			}
			finally
			{
				Global.writeLog(funNO + "(" + Global.curEvt.URL + ")", JsonHelper.Compress(data), jObject.ToString());
				// The same compressed request and response fill both the plain and the non-plain
				// slots. An empty responseText makes saveCenterLog's Parse fail, and that failure
				// is logged there.
				saveCenterLog(JsonHelper.Compress(data), responseText, JsonHelper.Compress(data), responseText);
			}
		}

		/// <summary>
		/// data must be JSON object text, because Compress and saveCenterLog parse it.
		/// </summary>
		public JObject invokeCenterService(string funNO, string data)
		{
			JObject jObject = new JObject();
			string responseText = "";
			try
			{
				Global.curEvt.URL = Global.inf.centerURL;
				jObject = invokeCenterService(data);
				responseText = JsonHelper.Compress(jObject);
				return jObject;
			}
			catch (Exception ex)
			{
				if (jObject["infcode"] == null)
				{
					jObject.Add("infcode", -1);
				}
				if (jObject["err_msg"] == null)
				{
					jObject.Add("err_msg", "invokeCenterService(3):" + ex.Message);
				}
				responseText = JsonHelper.Compress(jObject);
				return jObject;
			}
			finally
			{
				Global.writeLog(funNO + "(" + Global.curEvt.URL + ")", JsonHelper.Compress(data), jObject.ToString());
				saveCenterLog(JsonHelper.Compress(data), responseText, JsonHelper.Compress(data), responseText);
			}
		}

		public JObject invokeCenterService_InvNO(string funNO, string data)
		{
			JObject jObject = new JObject();
			string responseText = "";
			try
			{
				// This uses a fixed endpoint instead of Global.inf.centerURL. Later readers of
				// Global.curEvt.URL, including the log line below, see this endpoint.
				Global.curEvt.URL = "http://10.12.1.18:17201/ybCommService/v1/func";
				jObject = invokeCenterService_InvNO(data);
				responseText = JsonHelper.Compress(jObject);
				return jObject;
			}
			catch (Exception ex)
			{
				if (jObject["RET_CODE"] == null)
				{
					jObject.Add("RET_CODE", -1);
				}
				if (jObject["RET_MSG"] == null)
				{
					jObject.Add("RET_MSG", "invokeCenterService_InvNO:" + ex.Message);
				}
				responseText = JsonHelper.Compress(jObject);
				return jObject;
			}
			finally
			{
				Global.writeLog(funNO + "(" + Global.curEvt.URL + ")", JsonHelper.Compress(data), jObject.ToString());
				saveCenterLog(JsonHelper.Compress(data), responseText, JsonHelper.Compress(data), responseText);
			}
		}

		/// <summary>
		/// Posts data to the center URL and writes the raw reply body to a file named by
		/// input.fsDownloadIn.filename. It returns errorCode 0 with filePath on success, or -100
		/// with the message on any exception.
		/// </summary>
		public JObject DownloadCenterFile(string data)
		{
			string errorMessage = "";
			int errorCode = 0;
			string jsonString = "";
			try
			{
				JObject jObject = JObject.Parse(data);
				// If any level of this path is missing, indexing null throws and the call returns
				// -100.
				string fileName = (string)jObject["input"]["fsDownloadIn"]["filename"];
				string filePath = Global.curEvt.path + "\\Download\\" + fileName;
				// The trailing separator stops a sibling folder such as "Download2" from passing
				// the prefix check.
				string downloadRoot = Path.GetFullPath(Global.curEvt.path + "\\Download").TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				// For example, fileName "..\\x.txt" resolves to the parent of Download, fails this
				// check and throws ArgumentException.
				if (!Path.GetFullPath(filePath).StartsWith(downloadRoot, StringComparison.OrdinalIgnoreCase))
				{
					throw new ArgumentException("文件名无效:" + fileName);
				}
				if (!Directory.Exists(Global.curEvt.path + "\\Download"))
				{
					Directory.CreateDirectory(Global.curEvt.path + "\\Download");
				}
				// The old file is deleted because FileMode.Append would otherwise add the new
				// bytes after its content.
				if (File.Exists(filePath))
				{
					File.Delete(filePath);
				}
				// The file is opened before the request is sent, and FileShare.ReadWrite lets
				// other readers open it while it is written.
				FileStream fileStream = new FileStream(filePath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				Global.curEvt.URL = Global.inf.centerURL;
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Global.curEvt.URL);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/json";
				httpWebRequest.Headers.Add("apikey", "<CENTER_API_KEY>");
				httpWebRequest.Accept = "text/html, application/xhtml+xml, */*";
				byte[] bytes = Encoding.UTF8.GetBytes(data);
				httpWebRequest.ContentLength = bytes.Length;
				Stream requestStream;
				try
				{
					requestStream = httpWebRequest.GetRequestStream();
				}
				catch (Exception)
				{
					requestStream = null;
					errorCode = -100;
					errorMessage = "连接服务器失败!";
				}
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				// Any success status saves its body as the file content, whether or not it is
				// JSON.
				HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
				Stream responseStream = httpWebResponse.GetResponseStream();
				byte[] buffer = new byte[1024];
				int bytesRead = responseStream.Read(buffer, 0, buffer.Length);
				long totalBytes = 0L;
				// Copies the body in 1024-byte chunks until Read returns 0.
				while (bytesRead > 0)
				{
					totalBytes += bytesRead;
					fileStream.Write(buffer, 0, bytesRead);
					bytesRead = responseStream.Read(buffer, 0, buffer.Length);
				}
				fileStream.Close();
				responseStream.Close();
				// Assigning through dynamic adds each named property to the JObject.
				dynamic joResult = new JObject();
				joResult.errorCode = errorCode;
				joResult.errorMessage = errorMessage;
				joResult.filePath = filePath;
				jsonString = joResult.ToString();
				return joResult;
			}
			catch (Exception ex)
			{
				errorCode = -100;
				errorMessage = ex.Message;
				dynamic joResult = new JObject();
				joResult.errorCode = errorCode;
				joResult.errorMessage = errorMessage;
				jsonString = joResult.ToString();
				return joResult;
			}
			finally
			{
				Global.writeLog("DownloadCenterFile(" + Global.curEvt.URL + ")", data, jsonString);

			}
		}

		/// <summary>
		/// Builds one log record from the request and response text plus the hospital, interface,
		/// user and patient ids. It sends the record with a fixed function code through
		/// invokeInsuService. Failures are logged and never thrown.
		/// </summary>
		private void saveCenterLog(string inParam, string outParam, string inParamPlain, string outParamPlain)
		{
			dynamic joRequest = new JObject();
			string infoResult = "";
			try
			{
				// Each input must parse as a JSON object. Empty text or an array throws, and the
				// catch below handles it.
				JObject joInParam = new JObject(JObject.Parse(inParam));
				JObject joOutParam = new JObject(JObject.Parse(outParam));
				JObject joInParamPlain = new JObject(JObject.Parse(inParamPlain));
				JObject joOutParamPlain = new JObject(JObject.Parse(outParamPlain));
				JArray jaParams = new JArray();
				JObject joLog = new JObject();
				joLog.Add("inParam", JObject.FromObject(joInParam));
				joLog.Add("outParam", JObject.FromObject(joOutParam));
				joLog.Add("inParamPlain", JObject.FromObject(joInParamPlain));
				joLog.Add("outParamPlain", JObject.FromObject(joOutParamPlain));
				joLog.Add("HospitalDr", Global.inf.hospitalDr);
				joLog.Add("InterfaceDr", Global.inf.interfaceDr);
				joLog.Add("updateUserID", Global.user.ID);
				joLog.Add("psn_no", Global.pat.psn_no);
				jaParams.Add(joLog);
				joRequest.code = "09010021";
				joRequest.Add("params", jaParams);
				// invokeInsuService overwrites serviceURL and authorization with insuConfig values
				// and writes its own log entry, so every center call produces two log writes.
				infoResult = invokeInsuService((string)joRequest.ToString(), "保存日志到数据库").ToString();
			}
			catch (Exception ex)
			{
				// A failed save only produces a local log line. The center call's result is
				// already set and is not affected.
				infoResult = JsonHelper.setExceptionJson(-100, "保存日志异常", ex.Message).ToString();
				Global.writeLog_Iris("保存日志异常:" + infoResult.ToString());
			}
		}
	}
}
