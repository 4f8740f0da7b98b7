/*
 * Applies incremental server email updates to a local list in place, and sorts emails by
 * remainDays. UpdateEmails walks the updates in order and hands each one to UpdateEmail.
 * UpdateEmail switches on updateMode cast to EnumDataUpdateMode. Because the updates are applied
 * in sequence, an add followed by a remove for the same id in one batch leaves no email with that
 * id.
 */
using System.Collections.Generic;
using System.Linq;
using HellWarriors.Enum;
using HellWarriorsBase.Message;

public class EmailUtil
{
	/// <summary>
	/// A null or empty update list returns at once and leaves emailList untouched.
	/// </summary>
	public static void UpdateEmails(List<MsgEmail> emailList, List<MsgEmailUpdate> emailUpdateList) {
		if (emailUpdateList == null || emailUpdateList.Count == 0) {
			return;
		}
		for (int i = 0; i < emailUpdateList.Count; i++) {
			MsgEmailUpdate emailUpdate = emailUpdateList[i];
			UpdateEmail(emailList, emailUpdate);
		}
	}
	
	public static void UpdateEmail(List<MsgEmail> emailList, MsgEmailUpdate emailUpdate) {
		// A mode value outside add, update and remove falls to default and changes nothing.
		switch ((EnumDataUpdateMode)emailUpdate.updateMode) {
		case EnumDataUpdateMode.add:
			// Appends without checking ids, so adding an id that is already present leaves two
			// entries with that id.
			emailList.Add(emailUpdate.email);
			break;
		case EnumDataUpdateMode.update:
			// Every email with a matching id gets the new remainDays. No other field is copied,
			// and if no email matches, nothing happens.
			List<MsgEmail> msgEmailList1 = emailList.Where(email => email.id == emailUpdate.email.id).ToList();
			if (msgEmailList1 != null && msgEmailList1.Count > 0) {
				for (int i = 0; i < msgEmailList1.Count; i++) {
                    msgEmailList1[i].remainDays = emailUpdate.email.remainDays;
				}
			}
			break;
		case EnumDataUpdateMode.remove:
			// Matches are copied to a separate list with ToList before removing. Removing while
			// the Where query is still enumerating emailList would throw.
			List<MsgEmail> msgEmailList2 = emailList.Where(email => email.id == emailUpdate.email.id).ToList();
			if (msgEmailList2 != null && msgEmailList2.Count > 0) {
				for (int i = 0; i < msgEmailList2.Count; i++) {
					emailList.Remove(msgEmailList2[i]);
				}
			}
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Returns a new sorted list and leaves the input order unchanged. OrderByDescending is stable,
	/// so remainDays 3, 7, 3 becomes 7, 3, 3 with the two 3s kept in their original order.
	/// </summary>
	public static List<MsgEmail> OrderByRemainDaysDescending(List<MsgEmail> emailList) {
		return emailList.OrderByDescending(email => email.remainDays).ToList();
	}
}
