namespace RefriCycleUnit.Properties {
    /// <summary>
    ///   Lớp ràng buộc bằng chuỗi được định kiểu, cho mục đích tra cứu các chuỗi đã bản địa hóa, v.v.
    /// </summary>
    // Lớp này được tự động tạo ra bởi lớp StronglyTypedResourceBuilder
    // thông qua một công cụ như ResGen hoặc Visual Studio.
    // Để thêm hoặc gỡ bỏ một thành viên, hãy chỉnh sửa tệp .ResX rồi chạy lại ResGen
    // với tùy chọn /str, hoặc xây dựng lại dự án VS của bạn.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Trả về lớp ResourceManager được bộ đệm cục bộ. Do đó bạn không phải tạo lại đối tượng này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RefriCycleUnit.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Ghi đè thuộc tính CurrentUICulture của luồng hiện tại cho tất cả
        ///   các lần tra cứu tài nguyên bằng lớp ràng buộc bằng chuỗi được định kiểu này.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap AutoPlay {
            get {
                object obj = ResourceManager.GetObject("AutoPlay", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap AutoPlay_disable {
            get {
                object obj = ResourceManager.GetObject("AutoPlay_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap AutoPlay_hover {
            get {
                object obj = ResourceManager.GetObject("AutoPlay_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap AutoPlay_pressed {
            get {
                object obj = ResourceManager.GetObject("AutoPlay_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap control_play {
            get {
                object obj = ResourceManager.GetObject("control_play", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap control_play_blue {
            get {
                object obj = ResourceManager.GetObject("control_play_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap control_stop {
            get {
                object obj = ResourceManager.GetObject("control_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap control_stop_blue {
            get {
                object obj = ResourceManager.GetObject("control_stop_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap IDUSelectDown {
            get {
                object obj = ResourceManager.GetObject("IDUSelectDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap IDUSelectDown_disable {
            get {
                object obj = ResourceManager.GetObject("IDUSelectDown_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap IDUSelectDown_hover {
            get {
                object obj = ResourceManager.GetObject("IDUSelectDown_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap IDUSelectDown_pressed {
            get {
                object obj = ResourceManager.GetObject("IDUSelectDown_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap ODUSelectDown {
            get {
                object obj = ResourceManager.GetObject("ODUSelectDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap ODUSelectDown_disable {
            get {
                object obj = ResourceManager.GetObject("ODUSelectDown_disable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap ODUSelectDown_hover {
            get {
                object obj = ResourceManager.GetObject("ODUSelectDown_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap ODUSelectDown_pressed {
            get {
                object obj = ResourceManager.GetObject("ODUSelectDown_pressed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_IDU_C {
            get {
                object obj = ResourceManager.GetObject("RB_RC_IDU_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_IDU_E {
            get {
                object obj = ResourceManager.GetObject("RB_RC_IDU_E", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_IDU_OFF {
            get {
                object obj = ResourceManager.GetObject("RB_RC_IDU_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_ODU_14_C {
            get {
                object obj = ResourceManager.GetObject("RB_RC_ODU_14_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_ODU_14_E {
            get {
                object obj = ResourceManager.GetObject("RB_RC_ODU_14_E", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_ODU_14_OFF {
            get {
                object obj = ResourceManager.GetObject("RB_RC_ODU_14_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_ODU_14_Roil {
            get {
                object obj = ResourceManager.GetObject("RB_RC_ODU_14_Roil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_ODU_8_12_C {
            get {
                object obj = ResourceManager.GetObject("RB_RC_ODU_8_12_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_ODU_8_12_E {
            get {
                object obj = ResourceManager.GetObject("RB_RC_ODU_8_12_E", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_ODU_8_12_OFF {
            get {
                object obj = ResourceManager.GetObject("RB_RC_ODU_8_12_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RB_RC_ODU_8_12_Roil {
            get {
                object obj = ResourceManager.GetObject("RB_RC_ODU_8_12_Roil", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_IDU_C {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_IDU_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_IDU_E {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_IDU_E", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_IDU_OFF {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_IDU_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_MS {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_MS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_MS_OFF {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_MS_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_C1 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_C1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_C2 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_C2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_C3 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_C3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_C4 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_C4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_C5 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_C5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_C6 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_C6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_C7 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_C7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_CC {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_CC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_CH {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_CH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_E1 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_E1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_E2 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_E2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_E3 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_E3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_E4 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_E4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_E5 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_E5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_E6 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_E6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_E7 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_E7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_12_20_OFF {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_12_20_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_C1 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_C1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_C2 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_C2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_C3 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_C3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_C4 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_C4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_C5 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_C5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_C6 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_C6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_C7 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_C7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_CC {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_CC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_CH {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_CH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_E1 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_E1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_E2 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_E2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_E3 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_E3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_E4 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_E4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_E5 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_E5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_E6 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_E6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_E7 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_E7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_OFF {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_20_28_OFF_png1 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_20_28_OFF_png1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_C1 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_C1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_C2 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_C2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_C3 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_C3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_C5 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_C5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_C7 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_C7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_CC {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_CC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_CH {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_CH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_E1 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_E1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_E3 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_E3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_E5 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_E5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_E7 {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_E7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap RHS_RC_ODU_6_10_OFF {
            get {
                object obj = ResourceManager.GetObject("RHS_RC_ODU_6_10_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap V4_R_CHEAT {
            get {
                object obj = ResourceManager.GetObject("V4_R_CHEAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap V4_R_X_S_H_Y {
            get {
                object obj = ResourceManager.GetObject("V4_R_X_S_H_Y", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap V4_R_ZHU_COOL {
            get {
                object obj = ResourceManager.GetObject("V4_R_ZHU_COOL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap V4_R_ZHUHEAT {
            get {
                object obj = ResourceManager.GetObject("V4_R_ZHUHEAT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap V4R_RB_ChunCool_C1 {
            get {
                object obj = ResourceManager.GetObject("V4R_RB_ChunCool_C1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap V4R_RB_ChunCool_C2 {
            get {
                object obj = ResourceManager.GetObject("V4R_RB_ChunCool_C2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap V4R_RHS_C1 {
            get {
                object obj = ResourceManager.GetObject("V4R_RHS_C1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap V4R_RHS_C2 {
            get {
                object obj = ResourceManager.GetObject("V4R_RHS_C2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap XDL_RC_IDU_C {
            get {
                object obj = ResourceManager.GetObject("XDL_RC_IDU_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap XDL_RC_IDU_E {
            get {
                object obj = ResourceManager.GetObject("XDL_RC_IDU_E", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap XDL_RC_IDU_OFF {
            get {
                object obj = ResourceManager.GetObject("XDL_RC_IDU_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap XDL_RC_ODU_C {
            get {
                object obj = ResourceManager.GetObject("XDL_RC_ODU_C", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap XDL_RC_ODU_E {
            get {
                object obj = ResourceManager.GetObject("XDL_RC_ODU_E", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tra cứu một tài nguyên kiểu Bitmap đã bản địa hóa.
        /// </summary>
        internal static System.Drawing.Bitmap XDL_RC_ODU_OFF {
            get {
                object obj = ResourceManager.GetObject("XDL_RC_ODU_OFF", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
