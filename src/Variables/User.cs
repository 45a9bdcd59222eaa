/*
 * Holds the operator's insurance user id, name and role, together with the HIS department and the
 * middleware department used for the receiving-department mapping.
 */
namespace DordaVik.Variables
{
    public struct User
    {
        public string ID;               //用户id（医保对应的用户id,转换）
        public string name;             //用户名
        public string type;             //用户身份类型（医生，护士，财务人员）front

        //front-用户科室对应的HIS科室
        public string officeID;         //HIS科室编码
        public string officeName;       //HIS科室名称
        //middle-具体某个科室（针对和医保对应的业务中的接收科室）
        public string deptID;           //中间件科室编码到
        public string deptName;         //中间件科室名称
    }
}
