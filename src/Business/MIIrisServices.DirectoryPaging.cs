/*
 * Reads the catalogue filters and paging values from the request, builds a condition object with
 * one entry under "params" and one under "pagination", and sends its JSON text to the insurance
 * service labelled "查询医保目录分页". The service's reply is returned unchanged. Any exception while
 * reading, building or calling becomes an error reply with code -1.
 */
using System;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DordaVik.Business
{
	partial class MIIrisServices
	{
		/// <summary>分页查询医保目录
		/// 
		/// </summary>
		/// <param name="jo">请求报文</param>
		/// <returns>返回报文</returns>
		public JObject getMIDirectoryByPagination(JObject jo)
		{
			try
			{
				// Every value is read as a string and passed on unchanged; currentPage and
				// pageSize are neither parsed nor range-checked here.
				string currentPage = JsonHelper.getDestValue(jo, "currentPage");
				string pageSize = JsonHelper.getDestValue(jo, "pageSize");
				string serviceCode = JsonHelper.getDestValue(jo, "serviceCode");
				string directoryType = JsonHelper.getDestValue(jo, "directoryType");
				string directoryCode = JsonHelper.getDestValue(jo, "directoryCode");
				string directoryName = JsonHelper.getDestValue(jo, "directoryName");
				string directoryDr = JsonHelper.getDestValue(jo, "directoryDr");
				string approvalNO = JsonHelper.getDestValue(jo, "approvalNO");
				string Manufacturer = JsonHelper.getDestValue(jo, "manufacturer");

				//初始化InvokeHelper
				InvokeHelper invokeHelper = new InvokeHelper();
				#region condition
				//组织condition
				dynamic condition = new JObject();
				// The condition takes the form {code, params:[{HospitalDr, InterfaceDr, Code,
				// Name, ApprovalNO, Manufacturer}], pagination:[{pageSize, currentPage,
				// sortColumn, sortOrder, hisType}]}.
				condition.code = serviceCode;
				dynamic tempJO = new JObject();
				JArray data = new JArray();
				// The hospital comes from Global.inf, not from the request, so every query is
				// limited to the hospital currently set there.
				tempJO.HospitalDr = Global.inf.hospitalDr;
				// The request's directoryDr is sent as InterfaceDr, and directoryType is sent
				// later as hisType inside pagination rather than in params.
				tempJO.InterfaceDr = directoryDr;
				tempJO.Code = directoryCode;
				tempJO.Name = directoryName;
				tempJO.ApprovalNO = approvalNO;
				tempJO.Manufacturer = Manufacturer;
				data.Add(tempJO);//将要添加的节点加入到父节点的尾部 
				// The key is given as a string because params is a C# keyword and cannot be
				// written as a plain dynamic member.
				condition.Add("params", JArray.FromObject(data));
				JArray pagination = new JArray();
				// Assigning a new JObject leaves the object already added to data as it was.
				tempJO = new JObject();
				tempJO.pageSize = pageSize;
				tempJO.currentPage = currentPage;
				// Sort column and order are always sent empty.
				tempJO.sortColumn = "";
				tempJO.sortOrder = "";
				tempJO.hisType = directoryType;
				pagination.Add(tempJO);//将要添加的节点加入到父节点的尾部 
				condition.Add("pagination", JArray.FromObject(pagination));
				#endregion

				//调用webservice并接收数据
				return invokeHelper.invokeInsuService(condition.ToString(), "查询医保目录分页");
			}
			catch (Exception e)
			{
				// The error reply is tagged "getDirectoryByPagination", and only the exception
				// message is kept.
				return JsonHelper.setExceptionJson(-1, "getDirectoryByPagination", (e.Message).ToString());
			}
		}

	}//类结束
}//命名空间结束
