/*
 * Checks a service two ways: by running its console host as a child process and reading and
 * writing its console, and by hosting MyService over HTTP and calling it through a WCF client
 * channel.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;
using WcfServiceLibrary;
using Xunit;

/// <summary>
/// Name gives this client-side contract the name MyService, so its operation names line up with
/// those the host exposes.
/// </summary>
[ServiceContract(Name = "MyService")]
public interface IMyService
{
    [OperationContract] int MultiplyByTwo(int i);
    [OperationContract] SomeClass GetSomeClass();
}

public class ServiceTests
{
    [Fact]
    public void ConsolePrintsAndStopsOnAKey()
    {
        var p = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServiceConsole.exe"))
            { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
        Assert.Equal("Service...", p.StandardOutput.ReadLine());
        p.StandardInput.WriteLine("x");
        // There is no timeout, so if the console never exits after the key, the test hangs.
        p.WaitForExit();
        Assert.Equal(0, p.ExitCode);
    }

    [Fact]
    public void OperationsAnswerOverWcf()
    {
        var binding = new BasicHttpBinding();
        string address = "http://localhost:8081/";
        using (var host = new ServiceHost(typeof(MyService)))
        {
            host.AddServiceEndpoint(typeof(MyService), binding, address);
            host.Open();
            var client = new ChannelFactory<IMyService>(binding, address).CreateChannel();
            Assert.Equal(42, client.MultiplyByTwo(21));
            Assert.Equal("hello", client.GetSomeClass().SomeString);
        }
    }

    [Fact]
    public void MultiplyStaysInProcess()
    {
        Assert.Equal(42, new MyService().Multiply(6, 7));
        // Find returns null only when no contract operation is named Multiply, so the method is
        // callable in-process but not exposed over WCF.
        Assert.Null(ContractDescription.GetContract(typeof(MyService)).Operations.Find("Multiply"));
    }
}
