/*
 * Names eleven data-source operations, from verifying property mappings through object creation,
 * update, deletion and property conversion to querying. Values run from zero in declaration order.
 */
namespace Infragistics.Scheduler.Data
{
    public enum DataSourceOperation
    {
        VerifyPropertyMappings,
        CreateDataObject,
        ModifyDataObjectList,
        DeleteDataObject,
        UpdateDataObject,
        InitializeDataObject,
        GetDataObjectProperty,
        SetDataObjectProperty,
        ConvertDataObjectProperty,
        ConvertScheduleObjectProperty,
        Query
    }
}
