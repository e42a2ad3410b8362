/*
 * xUnit tests that fix the serialized form of the printer interface types. They cover the JSON
 * property names, the ISerializable path and the DataContractSerializer path of PrinterInfo, and
 * the order of the function enum. Most checks compare a rebuilt object with the fixture from
 * NewPrinter through AssertPrinter, so adding, renaming or reordering a serialized member fails
 * them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PelraLin;
using welsavo.Win.Dev.Managers.Interfaces.Common;
using welsavo.Win.Dev.Managers.Interfaces.Printer;
using Xunit;

namespace WelsavoPrintDriver.Tests
{
    public class InterfaceTests
    {
        /// <summary>
        /// Every one of the six serialized members is set, so a member lost in a round trip shows
        /// up as a difference.
        /// </summary>
        private static PrinterInfo NewPrinter(string name)
        {
            return new PrinterInfo
            {
                Name = name,
                PageSize = "A4",
                PageOrientation = "Portrait",
                PageOrientationList = new List<string> { "Portrait", "Landscape" },
                PageSizeList = new List<string> { "A4", "A5" },
                Manufacturer = "EPSON"
            };
        }

        /// <summary>
        /// The comparison is on JSON text, so both the values and the property order must match.
        /// </summary>
        private static void AssertPrinter(string name, PrinterInfo printer)
        {
            Assert.Equal(JsonConvert.SerializeObject(NewPrinter(name)), JsonConvert.SerializeObject(printer));
        }

        [Fact]
        public void PrinterDriveReadsAndWritesItsWireNames()
        {
            // All names are camelCase except IPAddress, which matches the wire format.
            var json = @"{""id"":""d1"",""name"":""LQ"",""fileToken"":""t1"",""size"":2048,""manufacturer"":""EPSON"",
                ""version"":""1.2"",""supportedPrinterModels"":[""LQ-690K"",""LQ-630K""],""supportedPlatform"":""x64"",
                ""filePath"":""/d/lq.zip"",""createTime"":""2026-12-01T08:30:00"",""IPAddress"":""127.0.0.1""}";

            var drive = JsonConvert.DeserializeObject<PrinterDrive>(json);

            Assert.Equal(new object[] { "d1", "LQ", "t1", 2048, "EPSON", "1.2", "x64", "/d/lq.zip", new DateTime(2026, 12, 1, 8, 30, 0), "127.0.0.1" },
                new object[] { drive.Id, drive.Name, drive.FileToken, drive.Size, drive.Manufacturer, drive.Version, drive.SupportedPlatform, drive.FilePath, drive.CreateTime, drive.IPAddress });
            Assert.Equal(new[] { "LQ-690K", "LQ-630K" }, drive.SupportedPrinterModels);
            // DeepEquals on the re-serialized object checks that writing uses the same names as
            // reading, with no property added or dropped.
            Assert.True(JToken.DeepEquals(JObject.Parse(json), JObject.Parse(JsonConvert.SerializeObject(drive))));
        }

        [Fact]
        public void SizeStringIsSizeInMegabytes()
        {
            var culture = CultureInfo.CurrentCulture;
            // The culture is forced to invariant so the decimal separator is a dot; the finally
            // block restores it so other tests keep their culture.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                // Worked example: 1572864 / 1048576 = 1.5, shown with two decimals as 1.50MB.
                Assert.Equal("1.50MB", new PrinterDrive { Size = 1572864 }.SizeString);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void PrinterInfoJsonCarriesExactlyItsSixNames()
        {
            var json = JsonConvert.SerializeObject(NewPrinter("LQ-690K"));

            // The sequence is compared in order, so the serialization order of the six properties
            // is part of the contract.
            Assert.Equal(new[] { "Name", "PageSize", "PageOrientation", "PageOrientationList", "PageSizeList", "Manufacturer" },
                JObject.Parse(json).Properties().Select(p => p.Name));
            AssertPrinter("LQ-690K", JsonConvert.DeserializeObject<PrinterInfo>(json));
        }

        [Fact]
        public void PrinterInfoSerializationInfoCarriesAllSixFields()
        {
            var info = new SerializationInfo(typeof(PrinterInfo), new FormatterConverter());
            // GetObjectData must add exactly six entries, and the non-public (SerializationInfo,
            // StreamingContext) constructor is invoked by reflection to read them back.
            NewPrinter("LQ-690K").GetObjectData(info, default);

            Assert.Equal(6, info.MemberCount);
            AssertPrinter("LQ-690K", (PrinterInfo)Activator.CreateInstance(typeof(PrinterInfo), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { info, default(StreamingContext) }, null));

            // Also round-trips a printer inside a settings object through DataContractSerializer,
            // with the two list types passed as known types.
            var serializer = new DataContractSerializer(typeof(PrinterSettingInfo), new[] { typeof(List<PrinterInfo>), typeof(List<string>) });
            var stream = new MemoryStream();
            serializer.WriteObject(stream, new PrinterSettingInfo { Printers = new List<PrinterInfo> { NewPrinter("A") } });
            // The stream is rewound; otherwise ReadObject would start at the end of the written
            // data.
            stream.Position = 0;
            AssertPrinter("A", ((PrinterSettingInfo)serializer.ReadObject(stream)).Printers.Single());
        }

        [Fact]
        public void PrinterSettingInfoJsonHoldsPrintersAndExecuteResult()
        {
            var setting = new PrinterSettingInfo { Printers = new List<PrinterInfo> { NewPrinter("A"), NewPrinter("B") }, ExecuteResult = new ExecuteResultInfo() };

            var text = JsonConvert.SerializeObject(setting);
            var json = JObject.Parse(text);
            var read = JsonConvert.DeserializeObject<PrinterSettingInfo>(text);

            Assert.Equal(new[] { "A", "B" }, json["Printers"].Select(p => (string)p["Name"]));
            // ExecuteResultInfo has no members, yet it must still serialize as an object and read
            // back non-null.
            Assert.Equal(JTokenType.Object, json["ExecuteResult"].Type);
            Assert.Collection(read.Printers, p => AssertPrinter("A", p), p => AssertPrinter("B", p));
            Assert.NotNull(read.ExecuteResult);
        }

        [Fact]
        public void FuncEnumHasTheFourCodesInOrder()
        {
            // Enum.GetNames returns names sorted by value, so this pins both the names and their
            // numeric order.
            Assert.Equal(new[] { "GetAllInstalledPrinterInfos", "PrintTestPage", "GetUninstalledPrinters", "InstallPrinterDriver" },
                Enum.GetNames(typeof(WelsavoPrintDriveFuncEnum)));
        }
    }
}
