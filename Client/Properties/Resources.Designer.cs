#pragma warning disable 1591

namespace Client.Properties;

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Drawing;

/// <summary>
///   一个强类型的资源类，用于查找本地化的字符串等。
/// </summary>
// 此类是由 StronglyTypedResourceBuilder
// 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
// 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
// (以 /str 作为命令选项)，或重新生成 VS 项目。
[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
public class Resources
{
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal Resources()
    {
    }

    /// <summary>
    ///   获取此类使用的缓存的 ResourceManager 实例。
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager
    {
        get
        {
            if (ReferenceEquals(resourceMan, null))
                resourceMan = new global::System.Resources.ResourceManager("Client.Properties.Resources", typeof(Resources).Assembly);
            return resourceMan;
        }
    }

    /// <summary>
    ///   使用此强类型资源类，为所有资源查找
    ///   重写当前线程的 CurrentUICulture 属性。
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture
    {
        get => resourceCulture;

        set => resourceCulture = value;
    }

    /// <summary>
    ///   查找类似 System.Drawing.Icon 的 System.Drawing.Icon 类型的本地化资源。
    /// </summary>
    public static Icon ico_DN => (Icon)ResourceManager.GetObject("ico_DN", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Icon 的 System.Drawing.Icon 类型的本地化资源。
    /// </summary>
    public static Icon ico_DZY => (Icon)ResourceManager.GetObject("ico_DZY", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Icon 的 System.Drawing.Icon 类型的本地化资源。
    /// </summary>
    public static Icon ico_JXC => (Icon)ResourceManager.GetObject("ico_JXC", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Icon 的 System.Drawing.Icon 类型的本地化资源。
    /// </summary>
    public static Icon ico_QC => (Icon)ResourceManager.GetObject("ico_QC", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Icon 的 System.Drawing.Icon 类型的本地化资源。
    /// </summary>
    public static Icon ico_SJ => (Icon)ResourceManager.GetObject("ico_SJ", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    public static Bitmap logo_DN => (Bitmap)ResourceManager.GetObject("logo_DN", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    public static Bitmap logo_DZY => (Bitmap)ResourceManager.GetObject("logo_DZY", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    public static Bitmap logo_JXC => (Bitmap)ResourceManager.GetObject("logo_JXC", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    public static Bitmap logo_QC => (Bitmap)ResourceManager.GetObject("logo_QC", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    public static Bitmap logo_SJ => (Bitmap)ResourceManager.GetObject("logo_SJ", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    public static Bitmap status_Cancel => (Bitmap)ResourceManager.GetObject("status_Cancel", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    public static Bitmap status_Done => (Bitmap)ResourceManager.GetObject("status_Done", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    public static Bitmap status_Done_In => (Bitmap)ResourceManager.GetObject("status_Done_In", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    public static Bitmap status_Done_Out => (Bitmap)ResourceManager.GetObject("status_Done_Out", Culture);

    /// <summary>
    ///   查找类似 System.Drawing.Bitmap 的 System.Drawing.Bitmap 类型的本地化资源。
    /// </summary>
    public static Bitmap status_Draft => (Bitmap)ResourceManager.GetObject("status_Draft", Culture);

    /// <summary>
    ///   Blank placeholder image.
    /// </summary>
    public static Bitmap KEY__dark_ => new Bitmap(24, 24);

    /// <summary>
    ///   Blank placeholder icon.
    /// </summary>
    public static Icon MAIN => Icon.FromHandle(new Bitmap(16, 16).GetHicon());
}
