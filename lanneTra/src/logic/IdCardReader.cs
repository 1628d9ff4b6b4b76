using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace lanneTra.logic
{
    public class IdCardReader
    {
        /// <summary>
        /// 设置恒点复位次数,出厂设置为复位16次
        /// 入口参数：iPort 端口号
        ///           ucByte 设置值,大于5
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 返回值 ：0 设置成功；非0 设置失败，返回值为错误码。
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SetMaxRFByte(int iPort, byte ucByte, int iIfOpen);

        /// <summary>
        /// 读取端口波特率
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        /// 出口参数：puiBaudRate   波特率值
        /// 返回值 ：0 读取成功；非0 读取失败，返回值为错误码。
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_GetCOMBaud(int iPort, ref uint puiBaudRate);

        /// <summary>
        /// 设置端口波特率
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           uiCurrBaud   设置当前波特率
        ///           uiSetBaud  目标设置波特率
        /// 说    明：波特率超出范围默认设置为9600。建议设置115200。uiSetBaud 当读卡器开始工作时由函数内部设置，应用程序不需要设置该参数
        /// 返回值 ：0 设置成功；非0 设置失败，返回值为错误码。
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SetCOMBaud(int iPort, uint uiCurrBaud, uint uiSetBaud);

        /// <summary>
        /// 打开端口
        /// 入口函数： iPort    端口号：1--通用USB口 值分别为1001--1016(通用usb端口对应的端口号)
        /// 返回值 ：0 打开端口成功；非0 打开端口失败，返回值为错误码。
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_OpenPort(int iPort);

        /// <summary>
        /// 关闭端口
        /// 入口函数： iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        /// 返回值 ：0 关闭端口成功；非0 关闭端口失败，返回值为错误码。
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_ClosePort(int iPort);

        /// <summary>
        /// 复位SAM卡
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 返回值 ：0 复位SAM卡成功；非0 复位SAM卡失败，返回值为错误码。
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_ResetSAM(int iPort, int iIfOpen);

        /// <summary>
        /// 读取SAM卡状态
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 返回值 ：0 读取SAM卡状态成功；非0 读取SAM卡状态失败，返回值为错误码。
        /// 说    明：特别说明的是，此函数一定要在执行了一次Syn_ReadBaseMsg后调用。否则此函数会返回失败
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_GetSAMStatus(int iPort, int iIfOpen);

        /// <summary>
        /// 获取读卡器SAM卡ID号
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 出口参数：pucSAMID 返回SAM卡的ID号,BYTE类型指针,指向的内存大小不少于4个字节
        /// 返回值 ：0  获取SAM卡ID号成功；非0 获取SAM卡ID号失败，返回值为错误码
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_GetSAMID(int iPort, ref byte pucSAMID, int iIfOpen);

        /// <summary>
        /// 获取读卡器SAM卡ID号（USB）返回字符串格式。
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 出口参数：pucSAMID 返回SAM卡的ID号,BYTE类型指针,指向的内存大小不少于4个字节
        /// 返回值 ：0  获取SAM卡ID号成功；非0 获取SAM卡ID号失败，返回值为错误码
        /// 说    明：特别说明的是，此函数只是将读到的SAM卡ID号自动转换为字符串格式而已。等同于使用官方提供的函数Syn_GetSAMID，然后自己再
        /// 按照官方函数返回值说明编制转换代码。
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_GetSAMIDToStr(int iPort, ref byte pcSAMID, int iIfOpen);

        /// <summary>
        /// 读卡器开始寻卡
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 出口参数：pucIIN 4个字节对于证件包含的照片信息
        /// 返回值 ：0  寻卡成功；非0 寻卡失败，返回值为错误码。
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_StartFindIDCard(int iPort, ref byte pucIIN, int iIfOpen);

        /// <summary>
        /// 读卡器开始选卡
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 出口参数：pucSN 4个字节对于证件包含的文字信息
        /// 返回值 ：0  选卡成功；非0 选卡失败，返回值为错误码。
        /// </summary>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SelectIDCard(int iPort, ref byte pucSN, int iIfOpen);

        /// 读取证件文字信息和照片信息数据，根据生成路径选项生成照片。主调程序注意申请内存的大小，数据长度见读卡器开发包API文档
        /// 说    明：下调用此接口函数前一定要先进行读卡器寻卡、选卡操作，否则读取照片指针为空的错误
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 出口参数：pucCHMsg  BYTE类型指针，返回的身份证文字信息,数据长度256字节
        /// 入口/出口参数：puiCHMsgLen  为了兼容部分读取格式化数据包的接口，用户此值应设置为THMSGLEN
        /// 出口参数：pucPHMsg  BYTE类型指针，返回的身份证照片信息,数据长度1024字节
        /// 入口/出口参数：puiPHMsgLen     为了兼容部分读取格式化数据包的接口，用户此值应设置为PHMSGLEN
        /// 返回值 ：0 读取成功；非0 读取失败，返回值为错误码。
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_ReadBaseMsg(int iPort, IntPtr pucCHMsg, ref uint puiCHMsgLen, IntPtr pucPHMsg, ref uint puiPHMsgLen, int iIfOpen);

        /// 读取证件唯一标识信息IIN与证件编号信息SNDN数据
        /// 说    明：下调用此接口函数前一定要先进行读卡器寻卡、选卡操作，否则读取照片指针为空的错误
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 出口参数：pucIINSNDN  BYTE类型指针，返回的身份证证件唯一标识信息IIN与证件编号信息SNDN数据,数据长度16字节
        /// 返回值 ：0 读取成功；非0 读取失败，返回值为错误码。
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_ReadIINSNDN(int iPort, ref byte pucIINSNDN, int iIfOpen);

        /// 读取证件文字信息和照片信息数据，根据生成路径选项生成照片。主调程序注意申请内存的大小，数据长度见读卡器开发包API文档
        /// 说    明：下调用此接口函数前一定要先进行读卡器寻卡、选卡操作。读出的信息存到指定的文件里面。
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 出口参数：pcCHMsgFileName  BYTE类型指针，返回的身份证文字信息文件路径,数据长度256字节
        /// 入口/出口参数：puiCHMsgFileLen  文字信息文件长度值,数据长度256字节
        /// 出口参数：pcPHMsgFileName  BYTE类型指针，返回的身份证照片信息文件路径,数据长度256字节
        /// 入口/出口参数：puiPHMsgFileLen     照片信息文件长度值,数据长度256字节
        /// 返回值 ：0 读取成功；非0 读取失败，返回值为错误码。
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_ReadBaseMsgToFile(int iPort, ref byte pcCHMsgFileName, ref uint puiCHMsgFileLen, ref byte pcPHMsgFileName, ref uint puiPHMsgFileLen, int iIfOpen);

        /// 读取证件唯一标识信息IIN与证件编号信息SNDN数据
        /// 说    明：下调用此接口函数前一定要先进行读卡器寻卡、选卡操作，否则读取照片指针为空的错误。此函数读出的指纹信息保存至pucIINSNDN
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 出口参数：pucIINSNDN  BYTE类型指针，返回的身份证证件唯一标识信息IIN与证件编号信息SNDN数据,数据长度16字节
        /// 返回值 ：0 读取成功；非0 读取失败，返回值为错误码。
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_ReadIINSNDNToASCII(int iPort, ref byte pucIINSNDN, int iIfOpen);

        /// 读取新卡证中证中的应用，如卡中的指纹信息
        /// 说    明：下调用此接口函数前一定要先进行读卡器寻卡、选卡操作，否则读取照片指针为空的错误。此函数读到的数据包括指纹信息等
        /// 入口参数：iPort    端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016
        ///           iIfOpen   接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作
        /// 出口参数：pucAppMsg  BYTE类型指针，返回的第二三代身份证证件应用
        /// 入口/出口参数：puiAppMsgLen 返回的应用数据长度
        /// 返回值 ：0 读取成功；非0 读取失败，返回值为错误码。
        /// 说    明：特别说明的是，此函数一定要在执行了一次Syn_ReadBaseMsg后调用。
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_ReadNewAppMsg(int iPort, ref byte pucAppMsg, ref uint puiAppMsgLen, int iIfOpen);

        /// <summary>
        /// 解包WLT数据包  读取证件图像前调用此接口函数
        /// </summary>
        /// <param name="Wlt_File">WLT数据包</param>
        /// <param name="iPort">端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016</param>
        /// <returns>0  解包成功；非0  解包失败，返回值为错误码。</returns>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_GetBmp(string Wlt_File, int iPort);

        /// <summary>
        /// 读取身份证信息  读取完其他项目后调用此接口函数
        /// </summary>
        /// <param name="iPortID">端口号：1--通用USB口。 0--通用串口。 值分别为1001--1016和2001--2016</param>
        /// <param name="iIfOpen">接口控制,0:函数内执行“端口打开”和“端口关闭”操作。非0:函数内不执行“端口打开”和“端口关闭”操作</param>
        /// <param name="pIDCardData">返回的身份证信息</param>
        /// <returns>0  成功，返回值为错误码。</returns>
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_ReadMsg(int iPortID, int iIfOpen, ref IdCardData pIDCardData);

        /// <summary> 
        /// 查找读卡器   
        /// 说明：函数自动遍历1001--1016、2001--2016、三个段的全部值，任何一个端口能读取到读卡器均立即退出遍历
        /// </summary> 
        /// <returns>大于1000：成功，返回端口号 等于1:异常（请重启电脑）  等于0: 失败   </returns> 
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_FindReader();

        /// <summary> 
        /// 设置照片路径
        /// 说明：指定照片路径
        /// </summary> 
        /// <param name="iOption">DLL照片输出路径选项1取进程当前路径\Photo ,2取动态链接库所在目录下的\Photo,3取进程当前路径</param>
        /// <param name="cPhotoPath">照片路径(如："E:\\Photo" )，为了兼容部分读取格式化数据包的接口，需要把cPhotoPath赋值为"Photo"。不能用C#中string数据类型</param>
        /// <returns>0:成功  非0:失败 </returns> 
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SetPhotoPath(int iOption,ref byte cPhotoPath);

        /// <summary> 
        /// 设置照片格式
        /// 说明：为兼容部分读取格式化数据包的接口
        /// </summary> 
        /// <returns>0:成功  非0:失败 </returns> 
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SetPhotoType(int iType);

        /// <summary> 
        /// 照片命名方式
        /// 说明：iType为1照片以身份证号码命名；为2照片以姓名命名；为3照片以身份证号码+姓名命名
        /// </summary> 
        /// <returns>0:成功  非0:失败 </returns> 
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SetPhotoName(int iType);

        /// <summary> 
        /// 读取文本性别格式
        /// 说明：iType为0原形  为1文字格式
        /// </summary> 
        /// <returns>0:成功  非0:失败 </returns> 
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SetSexType(int iType);

        /// <summary> 
        /// 读取文本民族格式
        /// 说明：iType为0原形  为1文字格式
        /// </summary> 
        /// <returns>0:成功  非0:失败 </returns> 
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SetNationType(int iType);

        /// <summary> 
        /// 读取文本出生日期格式
        /// 说明：iType为0原形  为1文字格式
        /// </summary> 
        /// <returns>0:成功  非0:失败 </returns> 
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SetBornType(int iType);

        /// <summary> 
        /// 读取文本有效开始日期格式
        /// 说明：iType为0原形  为1文字格式
        /// </summary> 
        /// <returns>0:成功  非0:失败 </returns> 
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SetUserLifeBType(int iType);

        /// <summary> 
        /// 读取文本有效结束日期格式
        /// 说明：iType为0原形  为1文字格式
        /// </summary> 
        /// <param name="iOption">身份证有效结束日期为长期选项0 为“长期”1为“00000000” </param>
        /// <returns>0:成功  非0:失败 </returns> 
        [DllImport(@"idCardDll\SynIDCardAPI.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern int Syn_SetUserLifeEType(int iType, int iOption);




        [DllImport(@"idCardDll\WltRS.dll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetBmp(string pucPHMsg, int intf);
        private static string _imageDirPath = "CardImg";

        public static bool CheckCardSuccess()
        {
            int t = Syn_FindReader();
            return t > 1000;
        }

        public static int Read(ref IdCardData idCardData)
        {
            if (!Directory.Exists(_imageDirPath))
            {
                Directory.CreateDirectory(_imageDirPath);
            }

            int status = 1;
            var st = Syn_FindReader();
            if (st > 1000)
            {
                int iPort = st;
                if (Syn_OpenPort(iPort) == 0)
                {
                    Thread.Sleep(5);
                    //设置恒点复位次数为80
                    if (Syn_SetMaxRFByte(iPort, 80, 0) == 0)
                    {
                        Thread.Sleep(5);
                        const int msgLen = 256;
                        const int imageLen = 1024;
                        byte[] pucIIN = new byte[4];
                        byte[] pucSN = new byte[8];
                        IdCardData idCardData2 = new IdCardData();

                        Syn_StartFindIDCard(iPort, ref pucIIN[0], 0);
                        Syn_SelectIDCard(iPort, ref pucSN[0], 0);


                        string strChMsg = new string(' ', msgLen);
                        string strPhMsg = new string(' ', imageLen);
                        IntPtr chMsgIntPtr = Marshal.StringToHGlobalAnsi(strChMsg);
                        IntPtr phMsgIntPtr = Marshal.StringToHGlobalAnsi(strPhMsg);
                        uint chMsgLen = 0;
                        uint phMsgLen = 0;

                        int t = Syn_ReadBaseMsg(iPort, chMsgIntPtr, ref chMsgLen, phMsgIntPtr, ref phMsgLen, 0);
                        if (t == 0)
                        {
                            Syn_ClosePort(iPort);
                            char[] charArr =
                                Marshal.PtrToStringUni(chMsgIntPtr).ToCharArray();

                            idCardData2.Name = new string(charArr, 0, 15).Trim();
                            idCardData2.Sex = new string(charArr, 15, 1);
                            idCardData2.Nation = new string(charArr, 16, 2);
                            idCardData2.Born = new string(charArr, 18, 8);
                            idCardData2.Address = new string(charArr, 26, 35).Trim();
                            idCardData2.IDCardNo = new string(charArr, 61, 18);
                            idCardData2.GrantDept = new string(charArr, 79, 15).Trim();
                            idCardData2.UserLifeBegin = new string(charArr, 94, 8);
                            idCardData2.UserLifeEnd = new string(charArr, 102, 8);
                            byte[] photoByteData = new byte[phMsgLen];
                            Marshal.Copy(phMsgIntPtr, photoByteData, 0, photoByteData.Length);
                            idCardData2.PhotoBase64Str = GetImageBase64Str(photoByteData, idCardData2.IDCardNo);
                            idCardData = idCardData2;
                            status = 0;
                        }
                    }
                    Syn_ClosePort(iPort);
                }
            }
            else
            {
                //未找到读卡器
                status = 2;
            }

            return status;
        }

        private static string GetImageBase64Str(byte[] data, string idCardNo)
        {
            if (!CheckLicense())
            {
                return string.Empty;
            }

            string wltPath = Path.Combine(_imageDirPath, $"{idCardNo}.wlt");
            if (File.Exists(wltPath))
            {
                File.Delete(wltPath);
            }

            using (FileStream fs = new FileStream(wltPath, FileMode.Create))
            {
                fs.Write(data, 0, data.Length);
                fs.Close();
            }

            var t = GetBmp(wltPath, 2);
            if (t == 1)
            {
                string path = Path.Combine(_imageDirPath, $"{idCardNo}.bmp");
                if (File.Exists(path))
                {
                    return GetFileBase64Str(path);
                }
            }
            return string.Empty; 
        }

        private static string GetFileBase64Str(string fileName)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (Bitmap bmp = new Bitmap(fileName))
                {
                    bmp.Save(ms, ImageFormat.Bmp);
                }
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(arr, 0, (int)ms.Length);
                return Convert.ToBase64String(arr);
            }
        }

        private static bool CheckLicense()
        {
            //这个文件是开通license文件
            string systemLicensePath = @"c:\license.dat";
            //这个文件时动态库中那个license文件
            string currentLicensePath = @"idCardDll\license.dat";
            try
            {
                if (!File.Exists(systemLicensePath))
                {
                    File.Copy(currentLicensePath, systemLicensePath, true);
                    return true;
                }

                string currentLicense = string.Empty;
                string systemLicense = string.Empty;
                using (FileStream fs = new FileStream(currentLicensePath, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        currentLicense = sr.ReadToEnd();
                    }
                }

                using (FileStream fs = new FileStream(systemLicensePath, FileMode.Open, FileAccess.Read))
                {
                    using (StreamReader sr = new StreamReader(fs))
                    {
                        systemLicense = sr.ReadToEnd();
                    }
                }
                if (currentLicense == systemLicense)
                {
                    return true;
                }

                File.Copy(currentLicensePath, systemLicensePath, true);
                return true;
            }
            catch (Exception e)
            {
                Console.WriteLine("Error：" + e.Message);
                return false;
            }
        }

        public static string GetImgPath(string idCardNo)
        {
            return Path.Combine(_imageDirPath, $"{idCardNo}.bmp");
        }

        public static string GetStatusMsg(int status)
        {
            string msg = null;
            switch (status)
            {
                case 0:
                    msg = "读取成功";
                    break;
                case 1:
                    msg = "找不到身份证";
                    break;
                case 2:
                    msg = "找不到读卡器";
                    break;
                default:
                    msg = "读取失败";
                    break;
            }

            return msg;
        }
    }
}
