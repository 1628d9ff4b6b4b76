using System.Runtime.InteropServices;

namespace lanneTra.logic
{
    /// <summary>
    /// 身份证信息（IdCardReader 填写，Syn_ReadMsg 按引用传入）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct IdCardData
    {
        public string Name;           //姓名
        public string Sex;            //性别
        public string Nation;         //民族
        public string Born;           //出生日期
        public string Address;        //住址
        public string IDCardNo;       //身份证号
        public string GrantDept;      //签发机关
        public string UserLifeBegin;  //有效期起
        public string UserLifeEnd;    //有效期止
        public string PhotoBase64Str; //照片（Base64）
    }
}
