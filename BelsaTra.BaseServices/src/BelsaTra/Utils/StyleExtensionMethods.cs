/*
 * Merges one WPF Style into another in place. Merge first recurses into the source's BasedOn
 * chain, so the source's own setters and triggers come after those of its bases and win on
 * conflict. Every setter and trigger then goes through the helpers, which replace a target entry
 * that matches by property, event or conditions and otherwise append it. Resources are copied key
 * by key, and merged dictionaries are added once each.
 */
namespace BelsaTra.Utils
{
	using System;
	using System.Linq;
	using System.Reflection;
	using System.Windows;
	using System.Windows.Media.Animation;
	using System.Windows.Media.Media3D;
    using Microsoft.Win32;

	public static class StyleExtensionMethods
	{
		public static void Merge(this Style toStyle, Style fromStyle) {
			if(toStyle == null) {
				throw new ArgumentNullException("toStyle");
			}
			if(fromStyle == null) {
				throw new ArgumentNullException("fromStyle");
			}
			// Check for necessary change of TargetType
			if(toStyle.TargetType.IsAssignableFrom(fromStyle.TargetType)) {
				toStyle.TargetType = fromStyle.TargetType;
			}

			// Recurse into the base style
			if(fromStyle.BasedOn != null) {
				Merge(toStyle, fromStyle.BasedOn);
			}

			// Copy setters
			foreach(SetterBase setterBase_From in fromStyle.Setters) {
				MergeAllTypesOfSetters(toStyle, setterBase_From);
			}

			// Copy Triggers
			foreach(TriggerBase triggerBase_From in fromStyle.Triggers) {
				MergeAllTypesOfTriggers(toStyle, triggerBase_From);
			}

			// We always copy resources.
			foreach(var keyResource in fromStyle.Resources.Keys) {
				// A key already in the target is overwritten by the source's resource.
				toStyle.Resources[keyResource] = fromStyle.Resources[keyResource];
			}

			// Copy MergedResourceDictionaries
			foreach(ResourceDictionary resourceDic_From in fromStyle.Resources.MergedDictionaries) {
				// A dictionary instance already in the target's merged list is not added a second
				// time.
				if(!toStyle.Resources.MergedDictionaries.Contains(resourceDic_From)) {
					toStyle.Resources.MergedDictionaries.Add(resourceDic_From);
				}
			}
		}

		#region Merge Setters/Triggers

		/// <summary>
		/// Both Try helpers run, and each returns false for the other setter kind, so at most one
		/// can match. A setter that matches nothing, or is of another SetterBase kind, is appended.
		/// </summary>
		static void MergeAllTypesOfSetters(Style toStyle, SetterBase setterBase_From) {
			Boolean bWasProcessed = false;

			// Type=Setter
			bWasProcessed |= TryMergeSetter(toStyle, setterBase_From);

			// Type=EventSetter
			bWasProcessed |= TryMergeEventSetter(toStyle, setterBase_From);

			if(!bWasProcessed) {
				toStyle.Setters.Add(setterBase_From);
			}
		}

		/// <summary>
		/// Triggers follow the same pattern, one helper per trigger kind; unmatched triggers,
		/// including kinds no helper handles such as DataTrigger, are appended.
		/// </summary>
		static void MergeAllTypesOfTriggers(Style toStyle, TriggerBase triggerBase_From) {
			Boolean bWasProcessed = false;

			// Type=Trigger
			bWasProcessed |= TryMergeTrigger(toStyle, triggerBase_From);

			// Type=EventTrigger
			bWasProcessed |= TryMergeEventTrigger(toStyle, triggerBase_From);

			// Type=MultiTrigger
			bWasProcessed |= TryMergeMultiTrigger(toStyle, triggerBase_From);

			if(!bWasProcessed) {
				toStyle.Triggers.Add(triggerBase_From);
			}
		}

		/// <summary>
		/// Replaces the first target Setter for the same dependency property with the source
		/// setter; returns false when none matches or the input is not a Setter.
		/// </summary>
		static Boolean TryMergeSetter(Style toStyle, SetterBase setterBase_From) {
			// Type: Setter
			var setterFrom = setterBase_From as Setter;
			if(setterBase_From is Setter) {
				for(Int32 iSetter = 0; iSetter < toStyle.Setters.Count; iSetter++) {
					var setterTo = toStyle.Setters[iSetter] as Setter;
					if(setterTo != null && setterTo.Property == setterFrom.Property) {
						// Overwrite
						toStyle.Setters[iSetter] = setterBase_From;
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Works like TryMergeSetter but matches on the EventSetter's routed event.
		/// </summary>
		static Boolean TryMergeEventSetter(Style toStyle, SetterBase setterBase_From) {
			// Type: EventSetter
			var eventSetterFrom = setterBase_From as EventSetter;
			if(setterBase_From is EventSetter) {
				for(Int32 iSetter = 0; iSetter < toStyle.Setters.Count; iSetter++) {
					var eventSetterTo = toStyle.Setters[iSetter] as EventSetter;
					if(eventSetterTo != null && eventSetterTo.Event == eventSetterFrom.Event) {
						// Overwrite
						toStyle.Setters[iSetter] = setterBase_From;
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// A Trigger matches when its Property and its Value both compare equal with ==; the first
		/// match is replaced.
		/// </summary>
		static Boolean TryMergeTrigger(Style toStyle, TriggerBase triggerBase_From) {
			// Type: Trigger
			var triggerFrom = triggerBase_From as Trigger;
			if(triggerBase_From is Trigger) {
				for(Int32 iTrigger = 0; iTrigger < toStyle.Triggers.Count; iTrigger++) {
					var triggerTo = toStyle.Triggers[iTrigger] as Trigger;

					if(triggerTo != null && triggerTo.Property == triggerFrom.Property && triggerTo.Value == triggerFrom.Value) {
						// Overwrite
						toStyle.Triggers[iTrigger] = triggerBase_From;
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// An EventTrigger matches on the same routed event and the same SourceName.
		/// </summary>
		static Boolean TryMergeEventTrigger(Style toStyle, TriggerBase triggerBase_From) {
			// Type: EventTrigger
			var eventTriggerFrom = triggerBase_From as EventTrigger;
			if(triggerBase_From is EventTrigger) {
				for(Int32 iTrigger = 0; iTrigger < toStyle.Triggers.Count; iTrigger++) {
					var eventTriggerTo = toStyle.Triggers[iTrigger] as EventTrigger;
					if(eventTriggerTo != null && eventTriggerTo.RoutedEvent == eventTriggerFrom.RoutedEvent && eventTriggerTo.SourceName == eventTriggerFrom.SourceName) {
						// Overwrite
						toStyle.Triggers[iTrigger] = triggerBase_From;
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// MultiTriggers match by their condition sets, through CheckIfMultiTriggersAreEqual.
		/// </summary>
		static Boolean TryMergeMultiTrigger(Style toStyle, TriggerBase triggerBase_From) {
			// Type: MultiTrigger
			var multiTriggerFrom = triggerBase_From as MultiTrigger;
			if(triggerBase_From is MultiTrigger) {
				for(Int32 iTrigger = 0; iTrigger < toStyle.Triggers.Count; iTrigger++) {
					var multiTriggerTo = toStyle.Triggers[iTrigger] as MultiTrigger;
					if(multiTriggerTo != null && CheckIfMultiTriggersAreEqual(multiTriggerTo, multiTriggerFrom)) {
						// Overwrite
						toStyle.Triggers[iTrigger] = triggerBase_From;
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Condition order does not matter: each target condition needs a source condition with the
		/// same Property, Value and SourceName, so {IsMouseOver, IsEnabled} and {IsEnabled,
		/// IsMouseOver} with equal values count as equal. Different counts return false at once.
		/// </summary>
		static Boolean CheckIfMultiTriggersAreEqual(MultiTrigger multiTrigger_To, MultiTrigger multiTrigger_From) {
			if(multiTrigger_To.Conditions.Count != multiTrigger_From.Conditions.Count) {
				return false;
			}

			// Compare conditions
			for(Int32 iCondition = 0; iCondition < multiTrigger_To.Conditions.Count; iCondition++) {
				Boolean bConditionFound = false;

				// For every condition in multiTrigger_To search if it equals any to any condition in multiTrigger_From
				var conditionTo = multiTrigger_To.Conditions[iCondition];
				for(Int32 iConditionFrom = 0; iConditionFrom < multiTrigger_From.Conditions.Count; iConditionFrom++) {
					var conditionFrom = multiTrigger_From.Conditions[iConditionFrom];
					if(conditionTo.Property == conditionFrom.Property && conditionTo.Value == conditionFrom.Value && conditionTo.SourceName == conditionFrom.SourceName) {
						bConditionFound = true;
						break;
					}
				}

				if(!bConditionFound) {
					return false;
				}
			}

			return true;
		}

		#endregion
	}
}
