/// <summary>
///   A strongly-typed resource class, for looking up localized strings, etc.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class ImageResources {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("valdatra.DT.cg", typeof(ImageResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal static global::System.Globalization.CultureInfo GetResourceCulture() {
        return resourceCulture;
    }
    
    internal static void SetResourceCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource01() {
        object obj = GetResourceManager().GetObject("_57_sbhledat", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource02() {
        object obj = GetResourceManager().GetObject("n184657763_307186_8147", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource03() {
        object obj = GetResourceManager().GetObject("n184657763_307341_7285", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource04() {
        object obj = GetResourceManager().GetObject("n184657763_307395_4611", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource05() {
        object obj = GetResourceManager().GetObject("n184657763_307463_1496", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource06() {
        object obj = GetResourceManager().GetObject("n184657763_307581_7333", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource07() {
        object obj = GetResourceManager().GetObject("n184657763_307618_3990", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource08() {
        object obj = GetResourceManager().GetObject("n184657763_307638_3181", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource09() {
        object obj = GetResourceManager().GetObject("n184657763_307703_1379", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource10() {
        object obj = GetResourceManager().GetObject("n184657763_307780_3898", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource11() {
        object obj = GetResourceManager().GetObject("n184657763_308338_6054", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource12() {
        object obj = GetResourceManager().GetObject("n184657763_308451_2709", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource13() {
        object obj = GetResourceManager().GetObject("n184657763_308464_6898", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource14() {
        object obj = GetResourceManager().GetObject("n239048727_7715", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource15() {
        object obj = GetResourceManager().GetObject("n239048727_8344", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource16() {
        object obj = GetResourceManager().GetObject("n239048727_16578", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource17() {
        object obj = GetResourceManager().GetObject("n239048727_1249", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource18() {
        object obj = GetResourceManager().GetObject("image18", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource19() {
        object obj = GetResourceManager().GetObject("image19", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource20() {
        object obj = GetResourceManager().GetObject("image20", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource21() {
        object obj = GetResourceManager().GetObject("image21", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource22() {
        object obj = GetResourceManager().GetObject("image22", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource23() {
        object obj = GetResourceManager().GetObject("image23", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource24() {
        object obj = GetResourceManager().GetObject("image24", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource25() {
        object obj = GetResourceManager().GetObject("image25", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource26() {
        object obj = GetResourceManager().GetObject("image26", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource27() {
        object obj = GetResourceManager().GetObject("image27", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource28() {
        object obj = GetResourceManager().GetObject("image28", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    internal static byte[] GetByteResource()
    {
        object obj = GetResourceManager().GetObject("Print", resourceCulture);
        return ((byte[])(obj));
    }

    internal static System.Drawing.Bitmap GetBitmapResource29() {
        object obj = GetResourceManager().GetObject("n184657763_308564_5748", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource30() {
        object obj = GetResourceManager().GetObject("n184657763_308673_1230", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource31() {
        object obj = GetResourceManager().GetObject("n184657763_308761_1692", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
    
    internal static System.Drawing.Bitmap GetBitmapResource32() {
        object obj = GetResourceManager().GetObject("image32", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }
}
