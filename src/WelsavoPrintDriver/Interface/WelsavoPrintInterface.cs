/*
 * Names the operations that the print driver component can be asked to run.
 */
namespace PelraLin
{
    public enum WelsavoPrintDriveFuncEnum
    {
        GetAllInstalledPrinterInfos,//获取当前系统中安装的所有打印机
        PrintTestPage,//打印测试页
        GetUninstalledPrinters,//获取FIS服务器中未被安装的打印机
        InstallPrinterDriver//安装打印驱动
    }
}
