/*
 * Contract for a recipient picker: the host calls InitializeSelector with the reference entity,
 * checks ValidateEntity, forwards message changes and listens to RecipientAdded.
 */
using System;
using System.Windows;

using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MSG_AcceleratorMessagesShared;
using NORSAVAN.MSG_MessageDataEntity;

namespace WPF.MSG_AcceleratorMessagesCore
{
	public interface IRecipientSelector
	{
		event EventHandler<AB_RecipientAddedEventArgs> RecipientAdded;

		AB_BusinessObjectEntityBase MessageReferenceEntity { get; set; }
		void InitializeSelector(AB_BusinessObjectEntityBase reference);
		bool ValidateEntity(AB_BusinessObjectEntityBase entity);

		void OnMessageChange(MSG_MessageEntity message);
	}
}
