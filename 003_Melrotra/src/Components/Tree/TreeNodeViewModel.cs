/*
 * Base class for tree nodes that holds the Id, the children, the parent link and the expanded and
 * selected flags, and raises change notification for the two flags. Subclasses supply the
 * validation level, whether children are allowed and how uniqueness is restored.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using Melrotra.PatternBase;
using Melrotra.Validation;

namespace Melrotra.Components.Tree
{
   [Serializable]
   public abstract class TreeNodeViewModel :
      NotifyPropertyChangedImplementation,
      ITreeNodeViewModel
   {  private static readonly PropertyChangedEventArgs IsExpandedChanged = CreatePropertyChangedEventArgs<TreeNodeViewModel>(x => x.IsExpanded);
      private static readonly PropertyChangedEventArgs IsSelectedChanged = CreatePropertyChangedEventArgs<TreeNodeViewModel>(x => x.IsSelected);

      private bool isExpanded;
      private bool isSelected;
      /// <summary>
      /// Parent is left out of serialization, so a deserialized node has a null Parent until it is
      /// set again.
      /// </summary>
      [NonSerialized]
      private ITreeNodeViewModel parent;

      public abstract ValidationLevel ValidationLevel
      {  get;
      }

      public abstract bool CanHaveChildren { get; }

      public abstract void EnsureUniqueness();

      /// <summary>
      /// Id starts as an empty string, never null, and Children starts as an empty list, an
      /// observable one, so that the views bound to it follow the nodes added and removed.
      /// </summary>
      protected TreeNodeViewModel()
      {  Id = String.Empty;
         Children = new ObservableCollection<ITreeNodeViewModel>();
      }

      public string Id
      {  get;
         set;
      }

      public IList<ITreeNodeViewModel> Children
      {  get;
         private set;
      }

      public bool IsExpanded
      {  get
         {  return isExpanded;
         }
         // Notification is raised on every assignment, even when the value does not change.
         set
         {  isExpanded = value;
            OnPropertyChanged(IsExpandedChanged);
         }
      }

      public ITreeNodeViewModel Parent
      {  get
         {  return parent;
         }
         // Unlike the two flags, changing Parent raises no notification.
         set
         {  parent = value;
         }
      }

      public bool IsSelected
      {  get
         {  return isSelected;
         }
         set
         {  isSelected = value;
            OnPropertyChanged(IsSelectedChanged);
         }
      }
   }
}
