/*
 * Defines shared names for Graph API requests and AppEvents: an HTTP verb enum for request
 * methods, string constants holding the standard event parameter keys, and two callback delegate
 * types.
 */
using UnityEngine;

namespace Facebook.Unity {
    /// <summary>
    /// HTTP method to use with Graph API requests.
    /// </summary>
    public enum HttpMethod {
        GET,
        POST,
        DELETE
    }

    /// <summary>
    /// Standard Facebook parameter names for AppEvents.
    /// </summary>
    public static class AppEventParameterName {
        public const string ContentID = "fb_content_id";
        public const string ContentType = "fb_content_type";
        public const string Currency = "fb_currency";
        public const string Description = "fb_description";
        public const string Level = "fb_level";
        public const string MaxRatingValue = "fb_max_rating_value";
        public const string NumItems = "fb_num_items";
        public const string PaymentInfoAvailable = "fb_payment_info_available";
        public const string RegistrationMethod = "fb_registration_method";
        public const string SearchString = "fb_search_string";
        public const string Success = "fb_success";
    }

    /// <summary>
    /// Callback that receives a single bool flag named isUnityShown.
    /// </summary>
    public delegate void HideUnityDelegate(bool isUnityShown);
    /// <summary>
    /// The IResult constraint means only IResult implementations can be passed to these callbacks.
    /// </summary>
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
}
