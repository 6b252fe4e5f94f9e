/*
 * Gives a read-only view of the product being installed: its name, version, executable, required
 * folder, a client-only setup flag, its own product code and a list of further codes.
 */
namespace MarinerSetup.Models
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Контракт продукта (системы, для которой выполняется установка)
    /// </summary>
    public interface IInstallSystem
    {
        string Name { get; }
        string Version { get; }
        string ExeFileName { get; }
        string RequiredInstallFolder { get; }
        bool IsSetupMode_ClientOnly { get; }
        string ProductCode { get; }
        List<string> OtherProductCodes { get; }
    }
}
