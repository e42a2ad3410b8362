/*
 * Reads two JSON files named on the command line: it prints one line per printer drive from the
 * first, then wraps the printer list from the second in a PrinterSettingInfo and prints it as
 * indented JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using PelraLin;
using welsavo.Win.Dev.Managers.Interfaces.Common;
using welsavo.Win.Dev.Managers.Interfaces.Printer;

// 用法: dotnet run --project example -- 驱动列表.json 打印机列表.json
foreach (var drive in JsonConvert.DeserializeObject<List<PrinterDrive>>(File.ReadAllText(args[0])))
{
    Console.WriteLine($"{drive.Name} {drive.Version} {drive.SizeString}");
}

// ExecuteResult is set to an empty object so it is written as {} rather than null.
var setting = new PrinterSettingInfo
{
    Printers = JsonConvert.DeserializeObject<List<PrinterInfo>>(File.ReadAllText(args[1])),
    ExecuteResult = new ExecuteResultInfo()
};
Console.WriteLine(JsonConvert.SerializeObject(setting, Formatting.Indented));
