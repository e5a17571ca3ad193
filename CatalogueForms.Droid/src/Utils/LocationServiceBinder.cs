/*
 * Binder that hands bound clients the LocationService given at construction, plus an IsBound flag
 * that callers set.
 */
namespace CatalogueForms.Droid.Utils
{
	using Android.OS;
	using Services;

	public class LocationServiceBinder : Binder
	{
		protected LocationService _service;
		public LocationService  Service
		{
			get
			{
				return _service;
			}
		}

		public bool IsBound { get; set; }

		public LocationServiceBinder(LocationService service)
		{
			this._service = service;
		}
	}
}
