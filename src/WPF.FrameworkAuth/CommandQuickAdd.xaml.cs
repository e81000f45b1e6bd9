namespace WPF.FrameworkAuth
{
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.NORSAVAN.FrameworkEntity;
	using OBMERA.Core.WPF.Base;
	using NORSAVAN.FrameworkAuthDataEntity;

	/// <summary>
	/// Quick add of a command to a command group.
	/// FrameworkAuthExpContent names it as its quick add type in the command group commands module, where the
	/// framework object key is the command ID; the group comes from the parent keys.
	/// </summary>
	public partial class CommandQuickAdd : AB_QuickAddBase
	{
		public CommandQuickAdd()
		{
		}

		public CommandQuickAdd(AB_ModuleEntity ModuleEntity, System.Type DetailType)
			: base(ModuleEntity, DetailType)
		{
		}

		protected override void am_SetParentProperties()
		{
			this.InitializeComponent();
			this.ap_BaseViewModelController = new NORSAVAN.FrameworkAuthViewModel.FrameworkAuthViewModel();
			this.ap_EntityType = typeof(FrameworkAuthEntity);
		}

		protected override void am_AfterParentKeysLoaded(AB_BusinessObjectEntityBase CurrentEntity)
		{
			FrameworkAuthEntity commandEntity = CurrentEntity as FrameworkAuthEntity;
			if (commandEntity != null)
			{
				// a command row of a command group, as the security BP reads them (ObjectType "Command", FWFA_COMMANDS)
				commandEntity.ObjectType = "Command";
				commandEntity.IncludeExclude = "Include";
				commandEntity.DeleteFlag = "A";
			}
		}
	}
}
