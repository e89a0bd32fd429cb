// Stands in for Microsoft.WindowsCE.Forms (.NET Compact Framework): the soft input panel (SIP).
// There is no SIP off the device; the panel keeps its state and its two input methods.
using System.Collections.Generic;
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputMethod
    {
        internal InputMethod(string name) { Name = name; }
        public string Name { get; private set; }
        public override string ToString() { return Name; }
    }

    public class InputPanel : Component
    {
        static readonly IList<InputMethod> methods =
            new List<InputMethod> { new InputMethod("Keyboard"), new InputMethod("Korean") }.AsReadOnly();

        InputMethod current = methods[0];

        public bool Enabled { get; set; }

        public IList<InputMethod> InputMethods { get { return methods; } }

        public InputMethod CurrentInputMethod
        {
            get { return current; }
            set { if (value != null) current = value; }
        }
    }
}
