/*
 * Declares resource classes whose static constructors refresh Android resource IDs on first use,
 * silencing missing-XML-doc warning 1591.
 */
#pragma warning disable 1591

namespace fentator {
	
	
	public partial class Resource {
		
		static Resource() {
			Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		/// <summary>
		/// A private constructor blocks instances.
		/// </summary>
		private Resource() {
		}
		
		public partial class Style {
			
			static Style() {
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
	}
}
#pragma warning restore 1591
