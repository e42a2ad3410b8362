/*
 * Defines the printer data passed around as JSON and through .NET runtime serialization:
 * PrinterInfo describes one printer with its chosen and available page sizes and orientations, and
 * PrinterSettingInfo bundles a list of printers with an ExecuteResultInfo. Both types implement
 * ISerializable, so a formatter writes their named values with GetObjectData and reads them back
 * through the protected constructor.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Collections.Generic;
using welsavo.Win.Dev.Managers.Interfaces.Common;

namespace welsavo.Win.Dev.Managers.Interfaces.Printer
{
    /// <summary>
    /// OptIn means Json.NET writes and reads only properties marked JsonProperty, so a property
    /// added without that attribute is left out of JSON.
    /// </summary>
    [Serializable()]
    [JsonObject(MemberSerialization.OptIn)]
    public class PrinterInfo : ISerializable
    {
        /// <summary>
        /// 打印机名称，返回例如 EPSON LQ-690K 这样的名称。
        /// </summary>
        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        /// <summary>
        /// 纸张大小名称
        /// </summary>
        [JsonProperty(PropertyName = "PageSize")]
        public string PageSize { get; set; }

        /// <summary>
        /// 打印方向
        /// </summary>
        [JsonProperty(PropertyName = "PageOrientation")]
        public string PageOrientation { get; set; }

        /// <summary>
        /// 打印方向列表
        /// </summary>
        [JsonProperty(PropertyName = "PageOrientationList")]
        public List<string> PageOrientationList { get; set; }

        /// <summary>
        /// 纸张大小列表
        /// </summary>
        [JsonProperty(PropertyName = "PageSizeList")]
        public List<string> PageSizeList { get; set; }

        /// <summary>
        /// 打印机制造商名称
        /// </summary>
        [JsonProperty(PropertyName = "Manufacturer")]
        public string Manufacturer { get; set; }

        public PrinterInfo() { }

        /// <summary>
        /// The formatter calls this when rebuilding an object, and GetValue throws when a key is
        /// missing, so every key read here must be written in GetObjectData under the same name.
        /// </summary>
        protected PrinterInfo(SerializationInfo info, StreamingContext context)
        {
            this.Name = (string)info.GetValue("Name", typeof(string));

            this.PageSize = (string)info.GetValue("PageSize", typeof(string));

            this.PageOrientation = (string)info.GetValue("PageOrientation", typeof(string));

            this.PageOrientationList = (List<string>)info.GetValue("PageOrientationList", typeof(List<string>));

            this.PageSizeList = (List<string>)info.GetValue("PageSizeList", typeof(List<string>));

            this.Manufacturer = (string)info.GetValue("Manufacturer", typeof(string));
        }

        /// <summary>
        /// Virtual, so a derived class can add its own values, but its override must still add
        /// these six keys for the constructor above to find them.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Name", this.Name);

            info.AddValue("PageSize", this.PageSize);

            info.AddValue("PageOrientation", this.PageOrientation);

            info.AddValue("PageOrientationList", this.PageOrientationList);

            info.AddValue("PageSizeList", this.PageSizeList);

            info.AddValue("Manufacturer", this.Manufacturer);
        }
    }


    /// <summary>
    /// Unlike PrinterInfo, this type carries no JsonObject opt-in attribute.
    /// </summary>
    [Serializable()]
    public class PrinterSettingInfo : ISerializable
    {
        /// <summary>
        /// 当前打印机集合
        /// </summary>
        public List<PrinterInfo> Printers { get; set; }

        /// <summary>
        /// 打印机执行过程中执行结果情况
        /// </summary>
        public ExecuteResultInfo ExecuteResult { get; set; }

        public PrinterSettingInfo() { }

        protected PrinterSettingInfo(SerializationInfo info, StreamingContext context)
        {
            // Each PrinterInfo in the list is rebuilt through PrinterInfo's own serialization
            // constructor.
            this.Printers = (List<PrinterInfo>)info.GetValue("Printers", typeof(List<PrinterInfo>));

            this.ExecuteResult = (ExecuteResultInfo)info.GetValue("ExecuteResult", typeof(ExecuteResultInfo));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Printers", this.Printers);

            info.AddValue("ExecuteResult", this.ExecuteResult);
        }
    }
}
