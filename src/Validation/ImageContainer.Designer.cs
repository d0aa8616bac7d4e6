using System.ComponentModel;
namespace VALRELIO.Studio.Common.Validation
{
    public class ImageContainer : Component
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components;

        public static readonly int Error = 0;
        public static readonly int Warn = 1;
        public static readonly int Info = 2;
        private System.Windows.Forms.ImageList ImageListValidates;
        public System.Windows.Forms.ImageList.ImageCollection Images;

        public ImageContainer()
        {
            this.InitializeComponent();
            this.Images = this.ImageListValidates.Images;
        }

        public ImageContainer(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
            this.Images = this.ImageListValidates.Images;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageContainer));
            this.ImageListValidates = new System.Windows.Forms.ImageList(this.components);
            this.ImageListValidates.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageListValidates.ImageStream")));
            this.ImageListValidates.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageListValidates.Images.SetKeyName(0, "error");
            this.ImageListValidates.Images.SetKeyName(1, "warn");
            this.ImageListValidates.Images.SetKeyName(2, "Info");
        }

        #endregion
    }
}
