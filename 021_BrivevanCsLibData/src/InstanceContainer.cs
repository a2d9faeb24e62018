using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data {
  /// <summary> Inherit to keep track of all created instances of a type
  /// </summary>
  public abstract class InstanceContainer<TType>
    where TType : InstanceContainer<TType> {
    public class Container {
      /// <summary>
      /// Holds strong references, so an instance is kept alive until Deregister is called. The list
      /// is not locked.
      /// </summary>
      private List<InstanceContainer<TType>> coll
        = new List<InstanceContainer<TType>>();

      /// <summary>
      /// Returns null when the entry is not a TType, which the generic constraint should prevent.
      /// </summary>
      public TType this[int i] { get { return coll[i] as TType; } }
      /// <summary>
      /// Returns the first match in registration order, or null when nothing matches.
      /// </summary>
      public TType this[Predicate<TType> predicate] {
        get {
          for (int i = 0; i < coll.Count; i++) {
            TType item = coll[i] as TType;
            if (predicate(item)) return item;
          }
          return null;
        }
      }

      internal void Register(InstanceContainer<TType> instance) {
        coll.Add(instance);
      }

      internal void Deregister(InstanceContainer<TType> instance) {
        coll.Remove(instance);
      }
    }

    /// <summary> Contains all instances that has been created from the
    /// constructor </summary>
    public static readonly Container Instances = new Container();

    public InstanceContainer() {
      // Registers before the derived constructor body runs, so Instances can hold a partly built
      // object.
      Instances.Register(this);
    }

    public void Deregister() {
      Instances.Deregister(this);
    }
  }
}
