// Stands in for the DevExpress library (DevExpress.Utils.Behaviors): the behavior manager the
// designer adds; no behaviors are attached to it here.
using System.ComponentModel;

namespace DevExpress.Utils.Behaviors
{
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager() { }
        public BehaviorManager(IContainer container) { container?.Add(this); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
