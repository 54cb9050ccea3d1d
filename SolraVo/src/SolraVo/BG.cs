/*
 * Gives C# access to the constants of a Java enum class (registered as "bG") through JNI. It does
 * this with thirty static properties, plus the ValueOf and Values methods. Every member resolves
 * the Java class through class_ref and caches its field or method ID in a static IntPtr on first
 * use. It then calls into Java and wraps the returned reference as a BG through
 * Java.Lang.Object.GetObject. No BG is ever built from C# data: every instance comes from an
 * existing Java object handed back by one of these calls.
 */
using System;


using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;


namespace SolraVo
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']"
	[global::Android.Runtime.Register ("com/paypal/android/sdk/bG", DoNotGenerateAcw=true)]
	public sealed class BG : global::Java.Lang.Enum {
		
		/// <summary>
		/// Cached JNI field ID for the Java static field "A". IntPtr.Zero means it has not been
		/// looked up yet. Every constant property below owns a separate cache field like this, so
		/// each ID is resolved at most once per field in the normal case.
		/// </summary>
		static IntPtr A_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='A']"
		[Register ("A")]
		public static global::SolraVo.BG A {
			get {
				// This lookup is lazy and has no lock. If two threads race, both may call
				// GetStaticFieldID, but JNI returns the same ID for the same field of a loaded
				// class. The second write therefore stores an equal value and does no harm.
				if (A_jfieldId == IntPtr.Zero)
					A_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "A", "Lcom/paypal/android/sdk/bG;");
				// The static field is read from Java on every get, not cached on the C# side. The
				// call returns a JNI local reference that must be released or handed off, which
				// the next line does.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, A_jfieldId);
				// TransferLocalRef hands the local reference to GetObject, which takes ownership
				// and releases it. The caller must not delete __ret again. A null Java field
				// yields a null BG.
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same pattern as A. Each of the later properties repeats it with its own cache field and
		/// the Java field name given in its Register attribute.
		/// </summary>
		static IntPtr B_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='B']"
		[Register ("B")]
		public static global::SolraVo.BG B {
			get {
				if (B_jfieldId == IntPtr.Zero)
					B_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "B", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, B_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr C_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='C']"
		[Register ("C")]
		public static global::SolraVo.BG C {
			get {
				if (C_jfieldId == IntPtr.Zero)
					C_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "C", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, C_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr D_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='D']"
		[Register ("D")]
		public static global::SolraVo.BG D {
			get {
				if (D_jfieldId == IntPtr.Zero)
					D_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "D", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, D_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr E_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='E']"
		[Register ("E")]
		public static global::SolraVo.BG E {
			get {
				if (E_jfieldId == IntPtr.Zero)
					E_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "E", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, E_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr F_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='F']"
		[Register ("F")]
		public static global::SolraVo.BG F {
			get {
				if (F_jfieldId == IntPtr.Zero)
					F_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "F", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, F_jfieldId);
				// As with every constant getter, a failed lookup or read surfaces as a Java
				// exception on the calling thread. Nothing here catches it.
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr G_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='G']"
		[Register ("G")]
		public static global::SolraVo.BG G {
			get {
				if (G_jfieldId == IntPtr.Zero)
					G_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "G", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, G_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr H_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='H']"
		[Register ("H")]
		public static global::SolraVo.BG H {
			get {
				if (H_jfieldId == IntPtr.Zero)
					H_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "H", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, H_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr I_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='I']"
		[Register ("I")]
		public static global::SolraVo.BG I {
			get {
				if (I_jfieldId == IntPtr.Zero)
					I_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "I", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, I_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr J_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='J']"
		[Register ("J")]
		public static global::SolraVo.BG J {
			get {
				if (J_jfieldId == IntPtr.Zero)
					J_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "J", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, J_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr K_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='K']"
		[Register ("K")]
		public static global::SolraVo.BG K {
			get {
				if (K_jfieldId == IntPtr.Zero)
					K_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "K", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, K_jfieldId);
				// The returned wrapper stands for a Java enum constant. Compare constants with
				// Equals, or by the Java name, rather than by C# reference identity alone.
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr L_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='L']"
		[Register ("L")]
		public static global::SolraVo.BG L {
			get {
				if (L_jfieldId == IntPtr.Zero)
					L_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "L", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, L_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr M_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='M']"
		[Register ("M")]
		public static global::SolraVo.BG M {
			get {
				if (M_jfieldId == IntPtr.Zero)
					M_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "M", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, M_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr N_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='N']"
		[Register ("N")]
		public static global::SolraVo.BG N {
			get {
				if (N_jfieldId == IntPtr.Zero)
					N_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "N", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, N_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr O_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='O']"
		[Register ("O")]
		public static global::SolraVo.BG O {
			get {
				if (O_jfieldId == IntPtr.Zero)
					O_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "O", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, O_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr P_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='P']"
		[Register ("P")]
		public static global::SolraVo.BG P {
			get {
				if (P_jfieldId == IntPtr.Zero)
					P_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "P", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, P_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Q_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='Q']"
		[Register ("Q")]
		public static global::SolraVo.BG Q {
			get {
				if (Q_jfieldId == IntPtr.Zero)
					Q_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Q", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Q_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr R_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='R']"
		[Register ("R")]
		public static global::SolraVo.BG R {
			get {
				if (R_jfieldId == IntPtr.Zero)
					R_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "R", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, R_jfieldId);
				// The property name, the Register attribute and the string passed to
				// GetStaticFieldID all use the same Java name "R". Only the string and the
				// attribute must stay in step with the Java class.
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr S_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='S']"
		[Register ("S")]
		public static global::SolraVo.BG S {
			get {
				if (S_jfieldId == IntPtr.Zero)
					S_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "S", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, S_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr T_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='T']"
		[Register ("T")]
		public static global::SolraVo.BG T {
			get {
				if (T_jfieldId == IntPtr.Zero)
					T_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "T", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, T_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr U_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='U']"
		[Register ("U")]
		public static global::SolraVo.BG U {
			get {
				if (U_jfieldId == IntPtr.Zero)
					U_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "U", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, U_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr V_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='V']"
		[Register ("V")]
		public static global::SolraVo.BG V {
			get {
				if (V_jfieldId == IntPtr.Zero)
					V_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "V", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, V_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr W_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='W']"
		[Register ("W")]
		public static global::SolraVo.BG W {
			get {
				if (W_jfieldId == IntPtr.Zero)
					W_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "W", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, W_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr X_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='X']"
		[Register ("X")]
		public static global::SolraVo.BG X {
			get {
				if (X_jfieldId == IntPtr.Zero)
					X_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "X", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, X_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Y_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='Y']"
		[Register ("Y")]
		public static global::SolraVo.BG Y {
			get {
				if (Y_jfieldId == IntPtr.Zero)
					Y_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Y", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Y_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr Z_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='Z']"
		[Register ("Z")]
		public static global::SolraVo.BG Z {
			get {
				if (Z_jfieldId == IntPtr.Zero)
					Z_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Z", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Z_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// From here on, the Java names are two lowercase letters ("aa" to "ad"), while the C#
		/// properties are capitalised (Aa to Ad). The strings passed to JNI must keep the lowercase
		/// Java spelling. Renaming the C# property alone does not affect the lookup.
		/// </summary>
		static IntPtr aa_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='aa']"
		[Register ("aa")]
		public static global::SolraVo.BG Aa {
			get {
				// Uses "aa", not "Aa". JNI field names are case-sensitive, so passing the C#
				// property name here would fail to find the field.
				if (aa_jfieldId == IntPtr.Zero)
					aa_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "aa", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, aa_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ab_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='ab']"
		[Register ("ab")]
		public static global::SolraVo.BG Ab {
			get {
				if (ab_jfieldId == IntPtr.Zero)
					ab_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ab", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ab_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ac_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='ac']"
		[Register ("ac")]
		public static global::SolraVo.BG Ac {
			get {
				if (ac_jfieldId == IntPtr.Zero)
					ac_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ac", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ac_jfieldId);
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr ad_jfieldId;
		
		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/field[@name='ad']"
		[Register ("ad")]
		public static global::SolraVo.BG Ad {
			get {
				if (ad_jfieldId == IntPtr.Zero)
					ad_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ad", "Lcom/paypal/android/sdk/bG;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, ad_jfieldId);
				// Last of the constant accessors. ValueOf and Values below reach the same Java
				// objects by name or as a whole array.
				return global::Java.Lang.Object.GetObject<global::SolraVo.BG> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Global class reference filled in by JNIEnv.FindClass through its ref parameter. It
		/// starts as IntPtr.Zero. The new modifier hides the base class member of the same name, so
		/// each bound type keeps its own handle.
		/// </summary>
		internal static new IntPtr java_class_handle;
		
		internal static new IntPtr class_ref {
			get {
				// The first call resolves the Java class and stores the handle in
				// java_class_handle. Later calls reuse the stored handle, so every property and
				// method above shares one class lookup.
				return JNIEnv.FindClass ("com/paypal/android/sdk/bG", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// Tells the Java.Lang.Object base which Java class this wrapper is bound to. The base uses
		/// it when resolving calls on the instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		/// <summary>
		/// Managed counterpart of ThresholdClass. Together they pair the BG type with the Java
		/// class found by class_ref.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (BG); }
		}
		
		/// <summary>
		/// Wraps an existing Java reference, and the transfer argument says who owns it. The
		/// constructor is internal and does nothing itself. GetObject uses it when it needs a new
		/// wrapper for a reference returned by the getters, ValueOf or Values.
		/// </summary>
		internal BG (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached JNI method ID for the static valueOf(String). It is lazily filled the same way as
		/// the field IDs above.
		/// </summary>
		static IntPtr id_valueOf_Ljava_lang_String_;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/paypal/android/sdk/bG;", "")]
		public static unsafe global::SolraVo.BG ValueOf (string p0)
		{
			// Same unlocked lazy lookup as the field getters. The signature says the method takes
			// one java.lang.String and returns a bG.
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/paypal/android/sdk/bG;");
			// Copies the C# string into a new Java string and returns a local reference to it.
			// That reference belongs to this method, and the finally block deletes it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Argument block for the JNI call. It holds one JValue on the stack, so it needs
				// no heap allocation and is valid only until the method returns.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// Calls the Java enum's valueOf, which matches the exact, case-sensitive Java
				// constant name. For example, ValueOf("A") gives the same constant as property A.
				// ValueOf("Aa") finds no constant, because the Java name is "aa", and Java raises
				// an exception that reaches the caller.
				global::SolraVo.BG __ret =  global::Java.Lang.Object.GetObject<global::SolraVo.BG> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				// The string reference is deleted even when valueOf throws. Without this, repeated
				// calls would keep filling the thread's local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached JNI method ID for the static no-argument values() method. It is filled on the
		/// first call to Values.
		/// </summary>
		static IntPtr id_values;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.sdk']/class[@name='bG']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/paypal/android/sdk/bG;", "")]
		public static unsafe global::SolraVo.BG[] Values ()
		{
			// The descriptor "()[L...;" means no parameters and an array of bG as the result. The
			// '[' prefix marks the array type.
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/paypal/android/sdk/bG;");
			// Calls Java's values() and hands the returned array reference to JNIEnv.GetArray with
			// TransferLocalRef. GetArray builds a managed BG[] holding one wrapper per element and
			// releases the local reference. The Java enum's values() returns its constants in
			// declaration order. Changing the returned C# array does not change the Java enum.
			return (global::SolraVo.BG[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::SolraVo.BG));
		}
		
	}
}
