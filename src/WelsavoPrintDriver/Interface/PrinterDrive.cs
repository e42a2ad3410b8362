using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace PelraLin
{
    /// <summary>
    /// 此文件描述打印驱动的标准定义
    /// </summary>
    public class PrinterDrive
    {
        /// <summary>
        /// 打印驱动标识,唯一
        /// </summary>
        [JsonProperty("id")]
        public string Id { set; get; }

        /// <summary>
        /// 打印驱动名称
        /// </summary>
        [JsonProperty("name")]
        public string Name { set; get; }

        /// <summary>
        /// 驱动文件保存标识
        /// </summary>
        [JsonProperty("fileToken")]
        public string FileToken { set; get; }

        /// <summary>
        /// 文件大小(byte / 字节)
        /// </summary>
        [JsonProperty("size")]
        public int Size { set; get; }

        /// <summary>  
        /// 文件大小(MB)文本  
        /// </summary>  
        [JsonIgnore]
        public string SizeString
        {
            // Size is in bytes and divided by 1024 twice, so 1572864 bytes shows as "1.50MB" and
            // 5242880 as "5.00MB".
            get
            {
                // F2 formats with the current culture, so the decimal separator can differ by
                // locale; being an int, Size tops out near "2048.00MB".
                return $"{(Size/1024.0/1024.0):F2}MB";
            }
        }

        /// <summary>
        /// 打印驱动制造厂商
        /// </summary>
        [JsonProperty("manufacturer")]
        public string Manufacturer { set; get; }

        /// <summary>
        /// 打印驱动版本
        /// </summary>
        [JsonProperty("version")]
        public string Version { set; get; }

        /// <summary>  
        /// 适合的打印机型号  
        /// </summary>  
        [JsonProperty("supportedPrinterModels")]
        public IEnumerable<string> SupportedPrinterModels { set; get; }

        /// <summary>
        /// 支持的打印平台  "Win32","x64"
        /// </summary>
        [JsonProperty("supportedPlatform")]
        public string SupportedPlatform { set; get; }

        /// <summary>
        /// 文件路径
        /// </summary>
        [JsonProperty("filePath")]
        public string FilePath { set; get; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("createTime")]
        public DateTime CreateTime { set; get; }

        /// <summary>
        /// 驱动文件对应的IP地址
        /// </summary>
        [JsonProperty("IPAddress")]
        public string IPAddress { set; get; }
    }
}
