/*
 * Declares the array fields of the partial Resource.Styleable class as public static int[] with no
 * initializers, so each is null until something assigns it.
 */
namespace sellevo.Droid {
	
	public partial class Resource {
		
		// Los arreglos que asigna el constructor estático de Resource.Designer.cs
		public partial class Styleable {
			
			/// <summary>
			/// The fields are not readonly, which allows them to be assigned after declaration from
			/// another part of the partial class or other code. Reading one before it is assigned
			/// gives null, and indexing it would then throw.
			/// </summary>
			public static int[] ActionBar, ActionBarLayout, ActionMenuItemView, ActionMenuView, ActionMode, ActivityChooserView,
				AlertDialog, AnimatedStateListDrawableCompat, AnimatedStateListDrawableItem, AnimatedStateListDrawableTransition,
				AppBarLayout, AppBarLayoutStates, AppBarLayout_Layout, AppCompatImageView, AppCompatSeekBar, AppCompatTextHelper,
				AppCompatTextView, AppCompatTheme, AspectRatioFrameLayout, BottomAppBar, BottomNavigationView,
				BottomSheetBehavior_Layout, ButtonBarLayout, CardView, Chip, ChipGroup, CollapsingToolbarLayout,
				CollapsingToolbarLayout_Layout, ColorStateListItem, CompoundButton, CoordinatorLayout, CoordinatorLayout_Layout,
				DefaultTimeBar, DesignTheme, DrawerArrowToggle, FloatingActionButton, FloatingActionButton_Behavior_Layout,
				FlowLayout, FontFamily, FontFamilyFont, ForegroundLinearLayout, GradientColor, GradientColorItem,
				LinearLayoutCompat, LinearLayoutCompat_Layout, ListPopupWindow, MaterialButton, MaterialCardView,
				MaterialComponentsTheme, MediaRouteButton, MenuGroup, MenuItem, MenuView, NavigationView, PlayerControlView,
				PlayerView, PopupWindow, PopupWindowBackgroundState, RecycleListView, RecyclerView, ScrimInsetsFrameLayout,
				ScrollingViewBehavior_Layout, SearchView, Snackbar, SnackbarLayout, Spinner, StateListDrawable,
				StateListDrawableItem, SwitchCompat, TabItem, TabLayout, TextAppearance, TextInputLayout, ThemeEnforcement,
				Toolbar, View, ViewBackgroundHelper, ViewStubCompat;
		}
	}
}
