using System;

namespace Melrotra.Components.Groups
{
   /// <summary>
   /// A product function listed in a group, ticked when the group grants it. Serializable, since
   /// it is copied with its group.
   /// </summary>
   [Serializable]
   public class ProductFunctionViewModel :
      IProductFunctionViewModel
   {  public bool Selected
      {  get;
         set;
      }

      public string Label
      {  get;
         set;
      }

      public string Id
      {  get;
         set;
      }

      public string TranslatedLabel
      {  get;
         set;
      }

      public string ParentGroupName
      {  get;
         set;
      }
   }
}
