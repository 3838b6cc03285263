// ReSharper disable InconsistentNaming
public enum EModuleIds
{
    Module1,
    Module2,
    Module3,
    Module4,
    Module5,
}
