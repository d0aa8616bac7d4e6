/*
 * One validation finding about a metadata item, with a severity and a description, that notifies
 * data bindings when any property except ValidationResult changes. Changing Level also signals
 * Image, because the icon is derived from the level through the image container chosen at
 * construction. Equality and the hash code compare metadata path, full name, engine reference,
 * level and description but not MetadataType, so MessageContainer lookups and removals treat
 * messages matching on those five fields as the same.
 */
using System;
using System.ComponentModel;
using VALRELIO.Runtime.Validation;
using VALRELIO.Studio.Metadata.Engine;
using System.Drawing;

namespace VALRELIO.Studio.Common.Validation
{
    public class ValidationMessage : INotifyPropertyChanged
    {
        #region 变量

        private readonly ImageContainer _imageContainer;
		
		#endregion

        #region 构造函数

        /// <summary>
        /// Uses the image list shared by every MessageContainer.
        /// </summary>
        public ValidationMessage ()
		{
			this._imageContainer = MessageContainer.ImageContainer;
		}

		/// <summary>
		/// A null container is allowed; Image then always returns null.
		/// </summary>
		public ValidationMessage (ImageContainer imageContainer)
		{
			this._imageContainer = imageContainer;
		}

		#endregion

        #region NotifyPropertyChanged

        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
			add 
            { 
                this._propertyChanged += value; 
            }
			remove
            {
                this._propertyChanged -= value; 
            }
        }

        private void NotifyPropertyChanged(string info)
        {
            if (this._propertyChanged != null)
            {
                this._propertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion

        #region 属性

		private string _metadataPath;
		public string MetadataPath
		{
			get { return this._metadataPath; }
			set
			{
				this._metadataPath = value;
				this.NotifyPropertyChanged("MetadataPath");
			}
		}
        
		private string _metadataType;
		public string MetadataType
		{
			get { return this._metadataType; }
			set
			{
				this._metadataType = value;
				this.NotifyPropertyChanged("MetadataType");
			}
		}

		private string _fullName;
		public string FullName
		{
			get { return this._fullName; }
			set
			{
				this._fullName = value;
				this.NotifyPropertyChanged("FullName");
			}
		}

		private IMetadataDesigntimeEngine _engine;
		public IMetadataDesigntimeEngine Engine
		{
			get { return this._engine; }
			set
			{
				this._engine = value;
				this.NotifyPropertyChanged("Engine");
			}
		}

		/// <summary>
		/// Auto-property with no change notification and no part in equality, so setting it neither
		/// refreshes bindings nor changes Equals.
		/// </summary>
		public ValidationResult ValidationResult { get; set; }

		private Level _level;
		public Level Level
		{
			get { return this._level; }
			set
			{
				this._level = value;
				this.NotifyPropertyChanged("Level");
				// Image has no setter, so this extra notification is what lets a bound view
				// refresh the icon when the level changes.
				this.NotifyPropertyChanged("Image");
			}
		}

		public Image Image
		{
			get
			{
				if (this._imageContainer == null)
				{
					return null;
				}

                // The index constants follow the image list order: Error 0, Warn 1, Info 2. A
                // level outside the three defined values, such as the default 0, falls through to
                // null.
                switch (this.Level)
                {
                    case Level.Error:
				        return this._imageContainer.Images[ImageContainer.Error];
                    case Level.Warn:
					    return this._imageContainer.Images[ImageContainer.Warn];
                    case Level.Info:
					    return this._imageContainer.Images[ImageContainer.Info];
                }
				return null;
			}
		}

		private string _description;
		public string Description
		{
			get { return this._description; }
			set
			{
				this._description = value;
				this.NotifyPropertyChanged("Description");
			}
		}

		#endregion

		#region HashCode and Equals

		/// <summary>
		/// Combines the same fields that Equals compares with a multiply-by-31 scheme, where null
		/// contributes 0, so equal messages hash equally; with all strings and Engine null and
		/// Level Info, result goes 1, 31, 961, 29791, 923522, 28629182. Larger values wrap under
		/// unchecked arithmetic.
		/// </summary>
		public override int GetHashCode()
		{
			int prime = 31;
			int result = 1;
			result = prime * result + ((this.MetadataPath == null) ? 0 : this.MetadataPath.GetHashCode());
			result = prime * result + ((this.FullName == null) ? 0 : this.FullName.GetHashCode());
			result = prime * result + ((this.Engine == null) ? 0 : this.Engine.GetHashCode());
			result = prime * result + this.Level.GetHashCode();
			result = prime * result + ((this.Description == null) ? 0 : this.Description.GetHashCode());
			return result;
		}

		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			if (obj == null)
			{
				return false;
			}
			if (!(obj is ValidationMessage))
			{
				return false;
			}

			ValidationMessage other = (ValidationMessage)obj;
			// Engine is compared by reference, using operator != on the interface type.
			if (this.Engine != other.Engine)
			{
				return false;
			}
			// Strings are compared null-safely: two nulls match, one null does not, and otherwise
			// ordinal String.Equals decides.
			if (this.MetadataPath == null)
			{
				if (other.MetadataPath != null)
				{
					return false;
				}	
			}
			else if (!this.MetadataPath.Equals(other.MetadataPath))
			{
				return false;
			}

			if (this.FullName == null)
			{
				if (other.FullName != null)
				{
					return false;
				}
			}
            else if (!this.FullName.Equals(other.FullName))
            {
                return false;
            }

            if (!this.Level.Equals(other.Level))
            {
                return false;
            }

            if (this.Description == null)
			{
				if (other.Description != null)
				{
					return false;
				}
			}
            else if (!this.Description.Equals(other.Description))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
