/*
 * Holds a file filter made of an optional id, name and owner type, where each setter raises
 * OnPropertyChanged. IsNotEmpty reports whether any criterion is set, and the copy constructor and
 * Equals duplicate or compare these fields on top of the base state.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Collections.Generic;

using DBServices.PMS;

namespace DBServices
{ 
  public class FileFilterCondition : FilterCondition
  {
    private Nullable<int> _ID;
    public Nullable<int> ID
    {
      get { return _ID; }
      set
      {
        _ID = value;
        OnPropertyChanged();
      }
    }

    private String _Name;
    public String Name
    {
      get { return _Name; }
      set
      {
        // An empty string is stored as null, so a null Name means no name criterion.
        if (value != String.Empty)
          _Name = value;
        else
          _Name = null;
        OnPropertyChanged();
      }
    }

    private FileOwnerTypeVariant _OwnerType;
    public FileOwnerTypeVariant OwnerType
    {
      get { return _OwnerType; }
      set
      {
        _OwnerType = value;
        OnPropertyChanged();
      }
    }

    public override Boolean IsNotEmpty
    {
      get
      {
        // Whitespace-only names do not count: Name "  " with a null ID and OwnerType None gives
        // false.
        return ID != null || OwnerType != FileOwnerTypeVariant.None ||
          (Name != null && Name.Trim() != String.Empty);
      }
    }

    public FileFilterCondition()
      : base()
    {
    }

    public FileFilterCondition(FileFilterCondition copyFrom, OnPropertiesConditionChanged propertiesConditionChanged)
      : base(copyFrom, propertiesConditionChanged)
    {
      // Copying through the properties fires OnPropertyChanged once for each copied value.
      ID = copyFrom.ID;
      Name = copyFrom.Name;
      OwnerType = copyFrom.OwnerType;
      IsCompleteAgreement = copyFrom.IsCompleteAgreement;
    }

    public Boolean Equals(FileFilterCondition condition)
    {
      if (!base.Equals(condition))
        return false;
      // Checking HasValue as well keeps null apart from 0: both give 0 from GetValueOrDefault, but
      // the HasValue values differ.
      if (ID.GetValueOrDefault() != condition.ID.GetValueOrDefault() || ID.HasValue != condition.ID.HasValue)
        return false;
      if (OwnerType != condition.OwnerType)
        return false;
      // Names match case-insensitively, so "Doc" equals "DOC", and two null names are equal.
      if ((Name != null && !Name.Equals(condition.Name, StringComparison.OrdinalIgnoreCase))
        || (Name == null && condition.Name != null))
        return false;

      return true;
    }
  }
}
