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
		private string serviceURL;

		private string authorization;

		public JObject invokeIrisService(string data, string serviceDesc)
		{
			string text = "";
			string text2 = "";
			JObject jObject = new JObject();
			try
			{
				text2 = serviceURL;
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(text2);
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
				HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
				StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream(), Encoding.UTF8);
				text = streamReader.ReadToEnd();
				streamReader.Close();
				httpWebResponse.Close();
				jObject = JObject.Parse(text);
				return jObject;
			}
			catch (Exception ex)
			{
				jObject = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
				text = JsonConvert.SerializeObject(jObject);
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

		public JObject invokeInsuService(string data, string serviceDesc)
		{
			string text = "";
			JObject jObject = new JObject();
			try
			{
				serviceURL = string.Format("{0}/{1}", Global.insuConfig.ip, Global.insuConfig.url);
				authorization = Global.insuConfig.authorization;
				 jObject = invokeIrisService(data, serviceDesc);
				text = JsonConvert.SerializeObject(jObject);
				return jObject;
			}
			catch (Exception ex)
			{
				 jObject = JsonHelper.setExceptionJson(-1, serviceDesc, ex.Message);
				text = JsonConvert.SerializeObject(jObject);
				return jObject;
			}
			finally
			{
				Global.writeLog_Iris(serviceDesc + "(" + serviceURL + ")", JsonHelper.Compress(data), text);

			}
		}

		private JObject invokeCenterService(string data)
		{
			string text = "";
			JObject jObject = new JObject();
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Global.curEvt.URL);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/json";
				httpWebRequest.Headers.Add("apikey", "<CENTER_API_KEY>");
				httpWebRequest.Accept = "text/html, application/xhtml+xml, */*";
				string s = data;
				byte[] bytes = Encoding.UTF8.GetBytes(s);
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
					return JsonHelper.setExceptionJson(-99, "centerServeiceInvok中获得响应流异常", ex.Message);
				}
				Stream responseStream = httpWebResponse.GetResponseStream();
				StreamReader streamReader = new StreamReader(responseStream);
				text = streamReader.ReadToEnd();
				streamReader.Close();
				jObject = JObject.Parse(text);
				return jObject;
			}
			catch (Exception ex2)
			{
				text = "调用中心服务异常" + ex2.Message;
				jObject.Add("infcode", -1);
				jObject.Add("err_msg", "invokeCenterService(1):" + ex2.Message);
				return jObject;
			}
		}

		private JObject invokeCenterService_InvNO(string data)
		{
			string text = "";
			JObject jObject = new JObject();
			try
			{
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Global.curEvt.URL);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/json";
				httpWebRequest.Headers.Add("apikey", "<INVOICE_API_KEY>");
				httpWebRequest.Accept = "text/html, application/xhtml+xml, */*";
				string s = data;
				byte[] bytes = Encoding.UTF8.GetBytes(s);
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
				text = streamReader.ReadToEnd();
				streamReader.Close();
				jObject = JObject.Parse(text);
				return jObject;
			}
			catch (Exception ex2)
			{
				text = "调用中心服务异常" + ex2.Message;
				jObject.Add("RET_CODE", -1);
				jObject.Add("RET_MSG", "invokeCenterService_InvNO:" + ex2.Message);
				return jObject;
			}
		}

		public JObject invokeCenterService(string funNO, JObject data)
		{
			JObject jObject = new JObject();
			string text = "";
			int num = 0;
			try
			{
				Global.curEvt.URL = Global.inf.centerURL;
				jObject = invokeCenterService(data.ToString());
				text = JsonHelper.Compress(jObject);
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
					jObject.Add("err_msg", "invokeCenterService(2):" + ex.Message);
				}
				text = JsonHelper.Compress(jObject);
				return jObject;
			}
			finally
			{
				Global.writeLog(funNO + "(" + Global.curEvt.URL + ")", JsonHelper.Compress(data), jObject.ToString());
				saveCenterLog(JsonHelper.Compress(data), text, JsonHelper.Compress(data), text);
			}
		}

		public JObject invokeCenterService(string funNO, string data)
		{
			JObject jObject = new JObject();
			string text = "";
			try
			{
				Global.curEvt.URL = Global.inf.centerURL;
				jObject = invokeCenterService(data);
				text = JsonHelper.Compress(jObject);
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
				text = JsonHelper.Compress(jObject);
				return jObject;
			}
			finally
			{
				Global.writeLog(funNO + "(" + Global.curEvt.URL + ")", JsonHelper.Compress(data), jObject.ToString());
				saveCenterLog(JsonHelper.Compress(data), text, JsonHelper.Compress(data), text);
			}
		}

		public JObject invokeCenterService_InvNO(string funNO, string data)
		{
			JObject jObject = new JObject();
			string text = "";
			try
			{
				Global.curEvt.URL = "http://10.12.1.18:17201/ybCommService/v1/func";
				jObject = invokeCenterService_InvNO(data);
				text = JsonHelper.Compress(jObject);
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
				text = JsonHelper.Compress(jObject);
				return jObject;
			}
			finally
			{
				Global.writeLog(funNO + "(" + Global.curEvt.URL + ")", JsonHelper.Compress(data), jObject.ToString());
				saveCenterLog(JsonHelper.Compress(data), text, JsonHelper.Compress(data), text);
			}
		}

		public JObject DownloadCenterFile(string data)
		{
			string text = "";
			int num = 0;
			string jsonString = "";
			try
			{
				JObject jObject = JObject.Parse(data);
				string text2 = (string)jObject["input"]["fsDownloadIn"]["filename"];
				string text3 = Global.curEvt.path + "\\Download\\" + text2;
				string downloadRoot = Path.GetFullPath(Global.curEvt.path + "\\Download").TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
				if (!Path.GetFullPath(text3).StartsWith(downloadRoot, StringComparison.OrdinalIgnoreCase))
				{
					throw new ArgumentException("文件名无效:" + text2);
				}
				if (!Directory.Exists(Global.curEvt.path + "\\Download"))
				{
					DirectoryInfo directoryInfo = Directory.CreateDirectory(Global.curEvt.path + "\\Download");
				}
				if (File.Exists(text3))
				{
					File.Delete(text3);
				}
				FileStream fileStream = new FileStream(text3, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
				Global.curEvt.URL = Global.inf.centerURL;
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Global.curEvt.URL);
				httpWebRequest.Method = "POST";
				httpWebRequest.ContentType = "application/json";
				httpWebRequest.Headers.Add("apikey", "<CENTER_API_KEY>");
				httpWebRequest.Accept = "text/html, application/xhtml+xml, */*";
				string s = data;
				byte[] bytes = Encoding.UTF8.GetBytes(s);
				httpWebRequest.ContentLength = bytes.Length;
				Stream requestStream;
				try
				{
					requestStream = httpWebRequest.GetRequestStream();
				}
				catch (Exception)
				{
					requestStream = null;
					num = -100;
					text = "连接服务器失败!";
				}
				requestStream.Write(bytes, 0, bytes.Length);
				requestStream.Close();
				HttpWebResponse httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
				Stream responseStream = httpWebResponse.GetResponseStream();
				byte[] array = new byte[1024];
				int num2 = responseStream.Read(array, 0, array.Length);
				long num3 = 0L;
				while (num2 > 0)
				{
					num3 += num2;
					fileStream.Write(array, 0, num2);
					num2 = responseStream.Read(array, 0, array.Length);
				}
				fileStream.Close();
				responseStream.Close();
				dynamic jObject2 = new JObject();
				jObject2.errorCode = num;
				jObject2.errorMessage = text;
				jObject2.filePath = text3;
				jsonString = jObject2.ToString();
				return jObject2;
			}
			catch (Exception ex2)
			{
				num = -100;
				text = ex2.Message;
				dynamic jObject3 = new JObject();
				jObject3.errorCode = num;
				jObject3.errorMessage = text;
				jsonString = jObject3.ToString();
				return jObject3;
			}
			finally
			{
				Global.writeLog("DownloadCenterFile(" + Global.curEvt.URL + ")", data, jsonString);

			}
		}

		private void saveCenterLog(string inParam, string outParam, string inParamPlain, string outParamPlain)
		{
			dynamic jObject = new JObject();
			string text = "";
			try
			{
				JObject val = new JObject(JObject.Parse(inParam));
				JObject val2 = new JObject(JObject.Parse(outParam));
				JObject val3 = new JObject(JObject.Parse(inParamPlain));
				JObject val4 = new JObject(JObject.Parse(outParamPlain));
				JArray jArray = new JArray();
				JObject val5 = new JObject();
				val5.Add("inParam", JObject.FromObject(val));
				val5.Add("outParam", JObject.FromObject(val2));
				val5.Add("inParamPlain", JObject.FromObject(val3));
				val5.Add("outParamPlain", JObject.FromObject(val4));
				val5.Add("HospitalDr", Global.inf.hospitalDr);
				val5.Add("InterfaceDr", Global.inf.interfaceDr);
				val5.Add("updateUserID", Global.user.ID);
				val5.Add("psn_no", Global.pat.psn_no);
				jArray.Add(val5);
				jObject.code = "09010021";
				jObject.Add("params", jArray);
				text = invokeInsuService((string)jObject.ToString(), "保存日志到数据库").ToString();
			}
			catch (Exception ex)
			{
				text = JsonHelper.setExceptionJson(-100, "保存日志异常", ex.Message).ToString();
				Global.writeLog_Iris("保存日志异常:" + text.ToString());
			}
		}
	}
}
