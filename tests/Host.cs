using System.Runtime.CompilerServices;
using Xunit;

// All tests share one device and one frame loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
    /// <summary>The host starts the device before anything touches the library.</summary>
    [ModuleInitializer]
    internal static void Start()
    {
        iOSDevice.Device.Start();
    }

    /// <summary>One frame, as the engine runs it.</summary>
    internal static void Frame()
    {
        UnityEngine.MonoBehaviour.RunFrame();
    }
}
