// Stand-in for UniRx.Triggers: UpdateAsObservable and OnTriggerEnterAsObservable on a component.
using System;
using System.Reactive.Subjects;
using UnityEngine;

namespace UniRx.Triggers
{
	public static class TriggerExtensions
	{
		// Raised from the Update of the trigger component on the same GameObject.
		public static IObservable<Unit> UpdateAsObservable(this Component component)
		{
			return TriggerOf(component).Subjects().update;
		}

		// Raised from OnTriggerEnter of the trigger component on the same GameObject.
		public static IObservable<Collider> OnTriggerEnterAsObservable(this Component component)
		{
			return TriggerOf(component).Subjects().triggerEnter;
		}

		static ObservableTrigger TriggerOf(Component component)
		{
			var trigger = component.GetComponent<ObservableTrigger>();
			if (trigger == null)
				trigger = component.gameObject.AddComponent<ObservableTrigger>();
			return trigger;
		}
	}

	// Added once per GameObject; the engine calls its Update and OnTriggerEnter like any script's.
	public class ObservableTrigger : MonoBehaviour
	{
		// The subjects belong to this instance only: if a clone copies these fields, owner points at
		// the original and the clone makes its own.
		ObservableTrigger owner;
		internal Subject<Unit> update;
		internal Subject<Collider> triggerEnter;

		internal ObservableTrigger Subjects()
		{
			if (!ReferenceEquals(owner, this))
			{
				owner = this;
				update = new Subject<Unit>();
				triggerEnter = new Subject<Collider>();
			}
			return this;
		}

		void Update()
		{
			if (ReferenceEquals(owner, this))
				update.OnNext(Unit.Default);
		}

		void OnTriggerEnter(Collider other)
		{
			if (ReferenceEquals(owner, this))
				triggerEnter.OnNext(other);
		}
	}
}
