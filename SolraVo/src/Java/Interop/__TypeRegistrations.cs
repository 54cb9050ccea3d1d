/*
 * Lets the Java interop type manager turn Java class names from three Java packages into managed
 * types. RegisterPackages hands the type manager each package prefix together with a lookup
 * delegate. When one of those delegates runs, it builds its package's name table the first time
 * and then passes the table and class name to Lookup. Lookup finds the managed type name for the
 * Java name and resolves it to a Type, or returns null.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	/// <summary>
	/// Holds only static members; all shared state is the three lazily built mapping tables below.
	/// </summary>
	class __TypeRegistrations {

		/// <summary>
		/// Each table stays null until its package's lookup delegate first runs, so a package whose
		/// classes are never asked for never allocates its table.
		/// </summary>
		static string[] package_com_paypal_android_sdk_mappings;
		static string[] package_com_paypal_android_sdk_payments_mappings;
		static string[] package_io_card_payment_mappings;

		/// <summary>
		/// Registration has to happen before the type manager can route a Java class name in one of
		/// these packages to the matching delegate below.
		/// </summary>
		public static void RegisterPackages ()
		{
			string[] namespaces = new string[] {
				"com/paypal/android/sdk",
				"com/paypal/android/sdk/payments",
				"io/card/payment"
			};
			// The delegates pair with the namespaces array by index, so both arrays must keep the
			// same order and length. For example, swapping the first two delegates would search
			// the payments table for classes in com/paypal/android/sdk, and those lookups would
			// come back null.
			Converter<string, Type> [] lookups = new Converter<string, Type> [] {
				lookup_com_paypal_android_sdk_package,
				lookup_com_paypal_android_sdk_payments_package,
				lookup_io_card_payment_package
			};

			TypeManager.RegisterPackages (namespaces, lookups);
		}

		/// <summary>
		/// Returns null in two cases: the Java name has no entry in the table, or the managed name
		/// it maps to cannot be resolved to a Type.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			// Entries have the form "javaName:ManagedName", with slash-separated Java names and
			// dot-separated managed names. For example,
			// "com/paypal/android/sdk/payments/PayPalService" resolves to
			// "SolraVo.Payments.PayPalService".
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);

			// This guard is needed because Type.GetType throws ArgumentNullException on a null
			// name, so an unmapped Java class would otherwise raise an exception instead of
			// returning null.
			if (managedType == null)
				return null;

			// The name has no assembly qualifier, so Type.GetType searches only the calling
			// assembly and the core library and returns null if the type is in neither.
			return Type.GetType (managedType);
		}


		/// <summary>
		/// The Java class name passed in is matched against this package's table only; names from
		/// the other two packages are not found here.
		/// </summary>
		static Type lookup_com_paypal_android_sdk_package (string klass)
		{
			// The table is built on the first call only, and every later call reuses the cached
			// array.
			if (package_com_paypal_android_sdk_mappings == null) {
				package_com_paypal_android_sdk_mappings = new string[] {
					"com/paypal/android/sdk/A:SolraVo.A",
					"com/paypal/android/sdk/aA:SolraVo.AA",
					"com/paypal/android/sdk/aB:SolraVo.AB",
					"com/paypal/android/sdk/aC:SolraVo.AC",
					"com/paypal/android/sdk/aD:SolraVo.AD",
					"com/paypal/android/sdk/aF:SolraVo.AF",
					"com/paypal/android/sdk/aG:SolraVo.AG",
					"com/paypal/android/sdk/aH:SolraVo.AH",
					"com/paypal/android/sdk/aI:SolraVo.AI",
					"com/paypal/android/sdk/aJ:SolraVo.AJ",
					"com/paypal/android/sdk/aL:SolraVo.AL",
					"com/paypal/android/sdk/aM:SolraVo.AM",
					"com/paypal/android/sdk/aN:SolraVo.AN",
					"com/paypal/android/sdk/aO:SolraVo.AO",
					"com/paypal/android/sdk/aP:SolraVo.AP",
					"com/paypal/android/sdk/aQ:SolraVo.AQ",
					"com/paypal/android/sdk/aR:SolraVo.AR",
					"com/paypal/android/sdk/aS:SolraVo.AS",
					"com/paypal/android/sdk/aT:SolraVo.AT",
					"com/paypal/android/sdk/aU:SolraVo.AU",
					"com/paypal/android/sdk/aV:SolraVo.AV",
					"com/paypal/android/sdk/aW:SolraVo.AW",
					"com/paypal/android/sdk/aX:SolraVo.AX",
					"com/paypal/android/sdk/aY:SolraVo.AY",
					"com/paypal/android/sdk/aZ:SolraVo.AZ",
					"com/paypal/android/sdk/B:SolraVo.B",
					"com/paypal/android/sdk/bD:SolraVo.BD",
					"com/paypal/android/sdk/bE:SolraVo.BE",
					"com/paypal/android/sdk/bF:SolraVo.BF",
					"com/paypal/android/sdk/bG:SolraVo.BG",
					"com/paypal/android/sdk/bH:SolraVo.BH",
					"com/paypal/android/sdk/bI:SolraVo.BI",
					"com/paypal/android/sdk/bJ:SolraVo.BJ",
					"com/paypal/android/sdk/bK:SolraVo.BK",
					"com/paypal/android/sdk/bL:SolraVo.BL",
					"com/paypal/android/sdk/bM:SolraVo.BM",
					"com/paypal/android/sdk/bN:SolraVo.BN",
					"com/paypal/android/sdk/bO:SolraVo.BO",
					"com/paypal/android/sdk/bP:SolraVo.BP",
					"com/paypal/android/sdk/bQ:SolraVo.BQ",
					"com/paypal/android/sdk/bR:SolraVo.BR",
					"com/paypal/android/sdk/bW:SolraVo.BW",
					"com/paypal/android/sdk/bY:SolraVo.BY",
					"com/paypal/android/sdk/bZ:SolraVo.BZ",
					"com/paypal/android/sdk/D:SolraVo.D",
					"com/paypal/android/sdk/K:SolraVo.K",
					"com/paypal/android/sdk/P:SolraVo.P",
					"com/paypal/android/sdk/Q:SolraVo.Q",
				};
			}
			// Whatever Lookup returns, including null, goes straight back to the type manager.
			return Lookup (package_com_paypal_android_sdk_mappings, klass);
		}

		/// <summary>
		/// Works like the lookup above, but for the payments package and its own cached table.
		/// </summary>
		static Type lookup_com_paypal_android_sdk_payments_package (string klass)
		{
			// The table is filled once on first use, as in the other lookups.
			if (package_com_paypal_android_sdk_payments_mappings == null) {
				package_com_paypal_android_sdk_payments_mappings = new string[] {
					"com/paypal/android/sdk/payments/AndroidSDKCoreEnvironment:SolraVo.Payments.AndroidSDKCoreEnvironment",
					"com/paypal/android/sdk/payments/FuturePaymentConsentActivity:SolraVo.Payments.FuturePaymentConsentActivity",
					"com/paypal/android/sdk/payments/FuturePaymentInfoActivity:SolraVo.Payments.FuturePaymentInfoActivity",
					"com/paypal/android/sdk/payments/JapaneseComplianceText:SolraVo.Payments.JapaneseComplianceText",
					"com/paypal/android/sdk/payments/LoginActivity:SolraVo.Payments.LoginActivity",
					"com/paypal/android/sdk/payments/PaymentActivity:SolraVo.Payments.PaymentActivity",
					"com/paypal/android/sdk/payments/PaymentConfirmActivity:SolraVo.Payments.PaymentConfirmActivity",
					"com/paypal/android/sdk/payments/PaymentConfirmation:SolraVo.Payments.PaymentConfirmation",
					"com/paypal/android/sdk/payments/PaymentMethodActivity:SolraVo.Payments.PaymentMethodActivity",
					"com/paypal/android/sdk/payments/PayPalAuthorization:SolraVo.Payments.PayPalAuthorization",
					"com/paypal/android/sdk/payments/PayPalConfiguration:SolraVo.Payments.PayPalConfiguration",
					"com/paypal/android/sdk/payments/PayPalFuturePaymentActivity:SolraVo.Payments.PayPalFuturePaymentActivity",
					"com/paypal/android/sdk/payments/PayPalPayment:SolraVo.Payments.PayPalPayment",
					"com/paypal/android/sdk/payments/PayPalPaymentDetails:SolraVo.Payments.PayPalPaymentDetails",
					"com/paypal/android/sdk/payments/PayPalScope:SolraVo.Payments.PayPalScope",
					"com/paypal/android/sdk/payments/PayPalScopes:SolraVo.Payments.PayPalScopes",
					"com/paypal/android/sdk/payments/PayPalService:SolraVo.Payments.PayPalService",
					"com/paypal/android/sdk/payments/PayPalServiceProxy:SolraVo.Payments.PayPalServiceProxy",
					"com/paypal/android/sdk/payments/ProofOfPayment:SolraVo.Payments.ProofOfPayment",
					"com/paypal/android/sdk/payments/SdkRiskComponent:SolraVo.Payments.SdkRiskComponent",
					"com/paypal/android/sdk/payments/Version:SolraVo.Payments.Version",
				};
			}
			// An unknown payments class name produces null here rather than an exception.
			return Lookup (package_com_paypal_android_sdk_payments_mappings, klass);
		}

		/// <summary>
		/// Resolves names in the io/card/payment package to types in the SolraVo.CardPayment
		/// namespace.
		/// </summary>
		static Type lookup_io_card_payment_package (string klass)
		{
			// The table is built on the first call and cached in the static field after that.
			if (package_io_card_payment_mappings == null) {
				package_io_card_payment_mappings = new string[] {
					"io/card/payment/A:SolraVo.CardPayment.A",
					"io/card/payment/B:SolraVo.CardPayment.B",
					"io/card/payment/C:SolraVo.CardPayment.C",
					"io/card/payment/CameraUnavailableException:SolraVo.CardPayment.CameraUnavailableException",
					"io/card/payment/CardIOActivity:SolraVo.CardPayment.CardIOActivity",
					"io/card/payment/CardType:SolraVo.CardPayment.CardType",
					"io/card/payment/CreditCard:SolraVo.CardPayment.CreditCard",
					"io/card/payment/D:SolraVo.CardPayment.D",
					"io/card/payment/DataEntryActivity:SolraVo.CardPayment.DataEntryActivity",
					"io/card/payment/E:SolraVo.CardPayment.E",
					"io/card/payment/F:SolraVo.CardPayment.F",
					"io/card/payment/G:SolraVo.CardPayment.G",
					"io/card/payment/H:SolraVo.CardPayment.H",
					"io/card/payment/I:SolraVo.CardPayment.I",
					"io/card/payment/J:SolraVo.CardPayment.J",
					"io/card/payment/K:SolraVo.CardPayment.K",
					"io/card/payment/L:SolraVo.CardPayment.L",
					"io/card/payment/M:SolraVo.CardPayment.M",
					"io/card/payment/N:SolraVo.CardPayment.N",
				};
			}
			// Returns the resolved type or null, in the same way as the other two package lookups.
			return Lookup (package_io_card_payment_mappings, klass);
		}
	}
}
