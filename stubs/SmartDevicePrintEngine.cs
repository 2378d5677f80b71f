using System;

public class SmartDevicePrintEngine : IDisposable
{
    public string Port { get; set; }
    public void CreatePage(int sutun, int satir) { throw new NotImplementedException("#6"); }
    public void WriteToLogicalPage(int sutun, int satir, string metin) { throw new NotImplementedException("#6"); }
    public void AddToPreview() { throw new NotImplementedException("#6"); }
    public void Preview() { throw new NotImplementedException("#6"); }
    public void Print() { throw new NotImplementedException("#6"); }
    public void NewPage() { throw new NotImplementedException("#6"); }
    public void Dispose() { throw new NotImplementedException("#6"); }
}
