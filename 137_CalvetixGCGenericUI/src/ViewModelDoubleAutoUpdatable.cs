/*
 * Makes a double view model recompute its own value from the latest value seen for each ID
 * whenever a dependency fires, provided its data is IMetaDataDependentAutoUpdatable.
 */
using System.Collections.Generic;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericUI;

public class ViewModelDoubleAutoUpdatable : ViewModelDouble
{
    private IMetaDataDependentAutoUpdatable? _autoUpdation;
    private readonly List<IValueAbstruct> _refValueCollection = new();

    public ViewModelDoubleAutoUpdatable(IIDData idDataValue) : base(idDataValue)
    {
        _autoUpdation = idDataValue as IMetaDataDependentAutoUpdatable;
    }

    public override void FireDependentAction(IValueAbstruct value)
    {
        base.FireDependentAction(value);

        if (_autoUpdation == null) return;

        // Keeps one entry per ID by replacing any older value.
        _refValueCollection.RemoveAll(one => one.GetID() == value.GetID());
        _refValueCollection.Add(value);
        var result = _autoUpdation.GetActual(_refValueCollection, GetInternalValue()) as IValueDouble;

        // A null or non-double result leaves the value unchanged.
        if (result == null) return;

        SetInternalValue(result);
    }
}
