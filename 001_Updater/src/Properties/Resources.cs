/*
 * Gives lazy access to this assembly's embedded resources named Updater.Properties.Resources, plus
 * a culture that can be set and is held in a static field.
 */
namespace Updater.Properties {
    internal class Resources
    {
        private static System.Resources.ResourceManager _resMgr;
        private static System.Globalization.CultureInfo _resCulture;

        /// <summary>
        /// Every member is static, so no instance is needed to use them.
        /// </summary>
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first access and cached in _resMgr, so every later call
                // returns the same instance.
                if (object.ReferenceEquals(_resMgr, null))
                {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Updater.Properties.Resources", typeof(Resources).Assembly);
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture
        {
            get
            {
                return _resCulture;
            }
            set
            {
                _resCulture = value;
            }
        }
    }
}
