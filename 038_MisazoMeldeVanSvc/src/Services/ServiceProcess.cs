/*
 * Restarts a Windows service by name and blocks the calling thread throughout. A running or
 * start-pending service is stopped and waited for, then started, and its status is polled every
 * 250 ms.
 */
using System.ServiceProcess;

namespace Misazo.MeldeVan.Svc.Services;

public class ServiceProcess
{
    public static void Restart(string serviceName)
    {
        using var service = new ServiceController(serviceName);

        // A service in any other state, Stopped included, goes straight to Start without being
        // stopped first.
        switch (service.Status)
        {
            case ServiceControllerStatus.StartPending:
            case ServiceControllerStatus.Running:
            {
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped);
                break;
            }
        }

        service.Start();
        // Waits until the service reaches Running, however long that takes, unless it falls back to Stopped.
        service.Refresh();
        while (service.Status != ServiceControllerStatus.Running)
        {
            if (service.Status == ServiceControllerStatus.Stopped)
            {
                throw new InvalidOperationException($"Service '{serviceName}' stopped while starting.");
            }
            Thread.Sleep(250);
            service.Refresh();
        }
    }
}
