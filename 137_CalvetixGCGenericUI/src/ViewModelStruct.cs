/*
 * Groups member view models under one struct and forwards write, restore, update, read-only,
 * error, dirty-flag and snapshot calls to the members that implement IViewModelWritable. When a
 * data member is paired with a view model, the pairing is by matching ID. Enumerating the struct
 * yields the member list, so loops over this walk the members. The struct's value is captured when
 * the struct is built and later used by RestoreTo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericData;
using System.ComponentModel;

namespace Calvetix.GCGenericUI
{
  public class ViewModelStruct : IViewModelStructAddable
  {
    public ViewModelStruct(IIDDataStruct structData, List<IViewModel> memberViewModels)
    {
      // The initial value is read once here, so a later RestoreTo returns to the state seen at
      // construction and not to the last value written.
      _structMetadata = structData;
      _initialValue = structData.GetValue();
      // A null member list gives a struct with no members, and the given elements are added one by
      // one to this struct's own list.
      if (null != memberViewModels)
        memberViewModels.ForEach((one) => this._memberViewModels.Add(one));
    }

    public void  AddElement(IViewModel element)
    {
      ViewModelFindService finder = new ViewModelFindService();
      // If the find service returns a match for the element's ID in this struct, nothing is added.
      if (null != finder.Find(element.ID, this))
        return;

      _memberViewModels.Add(element);
    }

    // IViewModel
    public string ID
    {
      get
      {
        // Without metadata the ID is an empty string, which is also what member lookups compare
        // against.
        if (null == _structMetadata)
          return string.Empty;

        return _structMetadata.GetID();
      }
    }

    public string DisplayName
    {
      get
      {
        if (null == _structMetadata)
          return string.Empty;

        return _structMetadata.GetDisplayName();
      }
    }

    public EUpdateResult SetDataTo(IIDData targetData)
    {
      IIDDataStruct structData = targetData as IIDDataStruct;
      if (null == structData)
        return EUpdateResult.InvalidType;


      // A disabled struct reports Success without writing any member.
      if (false == _enabled)
        return EUpdateResult.Success;


      foreach (IIDData oneMenber in structData)
      {  
        // Target members with no writable view model of the same ID are skipped.
        IViewModelWritable one = _memberViewModels.FirstOrDefault((one1) => { return one1.ID == oneMenber.GetID(); }) as IViewModelWritable;
        if (null != one)
        {
          EUpdateResult updateResult = one.SetDataTo(oneMenber);
          // The first failing member stops the loop, so earlier members stay written and
          // UpdateMetaData is not called.
          if (EUpdateResult.Success != updateResult)
            return updateResult;
        }
      }

      IUpdatableRootMetaData updatableRootMetaData = targetData as IUpdatableRootMetaData;
      if (null != updatableRootMetaData)
        updatableRootMetaData.UpdateMetaData();
      return EUpdateResult.Success;
    }

    public EUpdateResult RestoreTo(IIDData targetData)
    {

      IIDDataStruct structData = targetData as IIDDataStruct;
      if (null == structData)
        return EUpdateResult.InvalidType;

       // The whole struct is first reset to the captured initial value, and then each matching
       // member view model restores its own part, with its result ignored.
       structData.Update(_initialValue);

      foreach (IIDData oneMenber in structData)
      {
        IViewModelWritable one = _memberViewModels.FirstOrDefault((one1) => { return one1.ID == oneMenber.GetID(); }) as IViewModelWritable;
        if (null != one)
        {
          one.RestoreTo(oneMenber);
        }
      }

      IUpdatableRootMetaData updatableRootMetaData = targetData as IUpdatableRootMetaData;
      if (null != updatableRootMetaData)
        updatableRootMetaData.UpdateMetaData();
      return EUpdateResult.Success;
    }

    public bool Readonly
    {
      get
      {
        // Read-only metadata overrides the local flag, and the setter then does nothing and raises
        // no notification.
        if (true == _structMetadata.IsReadonly())
          return true; 
        
        return _readOnly;
      }
      set
      {
        if ( true == _structMetadata.IsReadonly())
          return;

        _readOnly = value;
        NotifyPropertyChanged("Readonly");
        // The new flag is pushed to every writable member as well.
        foreach (IViewModel oneViewModel in this)
        {
          IViewModelWritable oneWritableModel = oneViewModel as IViewModelWritable;
          if (null != oneWritableModel)
            oneWritableModel.Readonly = value;
        }
      }
    }

    public virtual void Update(IIDData srcData)
    {
      IIDDataStruct structData = srcData as IIDDataStruct;
      if (null == structData)
        return;
      // Data with another ID is ignored; otherwise the metadata is replaced and the matching
      // members are updated before the notifications.
      if (structData.GetID() != _structMetadata.GetID())
        return;

      _structMetadata = structData;

      foreach (IIDData oneMember in structData)
      {
        IViewModel one = _memberViewModels.FirstOrDefault((one_) => { return one_.ID == oneMember.GetID(); });
        if (null != one)
        {
          one.Update(oneMember);
        }
      }

      this.NotifyPropertyChanged("Readonly");
      this.NotifyPropertyChanged("Enabled");

    }

    public bool Enabled
    {
      get { return _enabled; }
      // The setter raises no PropertyChanged, unlike Readonly.
      set { _enabled = value; }
    }


    public bool Visible
    {
      get
      {
        // Visibility comes only from metadata and defaults to true when the metadata has no
        // visibility; the setter is empty.
        IMetaDataVisible visible = _structMetadata as IMetaDataVisible;
        if (null == visible)
          return true;
        return visible.IsVisible();      
      }
      set
      {
      }
    }

    public bool InErrorState
    {
      get
      {
        // True as soon as any writable member is in error; the setter pushes the same flag to all
        // writable members.
        foreach (IViewModel viewModel in _memberViewModels)
        {
            IViewModelWritable writeableModel = viewModel as IViewModelWritable;
            if ( null != writeableModel && writeableModel.InErrorState)
              return true;
            
        }
        return false;
      }
      set
      {
        foreach (IViewModel viewModel in _memberViewModels)
        {
          IViewModelWritable writeableModel = viewModel as IViewModelWritable;
          if (null != writeableModel)
            writeableModel.InErrorState = value;

        }
      }
    }

    public string GetRangeDisplayInfo()
    {
      return _structMetadata.GetRangeInformation();
    }

    public bool IsDirty
    {
      get
      {
        // The struct is dirty if any writable member is dirty.
        foreach (IViewModel viewModel in this)
        {
          IViewModelWritable writable = viewModel as IViewModelWritable;
          if (null != writable && writable.IsDirty)
            return true;
        }
        return false;
      }
    }

    /// <summary>
    /// The receiver is handed to each writable member; the struct keeps no reference of its own.
    /// </summary>
    public void SetDirtyFlagReciever(IUIDirtyFlagReceiver receiver)
    {
      foreach (IViewModel oneViewModel in this)
      {
        IViewModelWritable writable = oneViewModel as IViewModelWritable;
        if (null != writable)
          writable.SetDirtyFlagReciever(receiver);
      }
    }

    public void ReleaseDirtyFlagReciever()
    {
      foreach (IViewModel oneViewModel in this)
      {
        IViewModelWritable writable = oneViewModel as IViewModelWritable;
        if (null != writable)
          writable.ReleaseDirtyFlagReciever();
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    protected void NotifyPropertyChanged(String propertyName)
    {
      if (null != PropertyChanged)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
    #region IDataErrorInfo メンバ

    public string Error
    {
      get { return _errorMessage; }
    }

    public string this[string columnName]
    {
      get 
      {
        // Only the "Value" column reports an error; any other name gives null.
        if (columnName != "Value")
          return null;
        return _errorMessage; 
      }
    }


    public IEnumerator<IViewModel> GetEnumerator()
    {
      return _memberViewModels.GetEnumerator();
    }

    
    IEnumerator IEnumerable.GetEnumerator()
    {
      return _memberViewModels.GetEnumerator();
    }

    #endregion

    private IIDMetaDataStruct _structMetadata = null;
    private bool _readOnly = false;
    private List< IViewModel > _memberViewModels = new List<IViewModel>();
    private readonly IValueAbstruct _initialValue;
    private bool _enabled = true;
    private string _errorMessage;

    #region IViewModelWritable Members


    public void TakeSnapShot()
    {
      // Members that are not writable are skipped, so they keep no snapshot.
      foreach (IViewModel viewModel in _memberViewModels)
      {
        IViewModelWritable writeableModel = viewModel as IViewModelWritable;
        if (null == writeableModel)
          continue;
        writeableModel.TakeSnapShot();

      }
    }

    public void ResetToSnapShot()
    {
      foreach (IViewModel viewModel in _memberViewModels)
      {
        IViewModelWritable writeableModel = viewModel as IViewModelWritable;
        if (null == writeableModel)
          continue;
        writeableModel.ResetToSnapShot();
      }
    }
    #endregion
  }
}
