/*
 * Entity that records a note's recipient within a budget, with read and deleted flags and an
 * optional user. Every persisted scalar setter passes through the inherited SetField, while
 * AdditionId and the Budget and User navigation properties are plain auto-properties that bypass
 * it.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Domain.Entities
{
	public class BudgetNoteRecipient : ChangeTrackingEntity, IEntity
	{
		private Guid _id;
		private Guid _budgetId;
		private Guid? _userId;
		private Guid _noteId;
		private bool _isDeleted;
		private DateTime _created;
		private DateTime _modified;
		private byte[] _rowVersion;
		private bool _isRead;
		private bool _toProjectLeader;

		/// <summary>
		/// Excluded from the database mapping, so this value is never persisted.
		/// </summary>
		[NotMapped]
		public Guid? AdditionId {get; set; }

		public Guid Id { set => SetField(ref _id, value); get => _id; }

		public Guid BudgetId { set => SetField(ref _budgetId, value); get => _budgetId; }

		/// <summary>
		/// Nullable, so a recipient can exist without a user.
		/// </summary>
		public Guid? UserId { set => SetField(ref _userId, value); get => _userId; }

		public Guid NoteId { set => SetField(ref _noteId, value); get => _noteId; }

		public bool IsDeleted { set => SetField(ref _isDeleted, value); get => _isDeleted; }

		public DateTime Created { set => SetField(ref _created, value); get => _created; }

		public DateTime Modified { set => SetField(ref _modified, value); get => _modified; }

		/// <summary>
		/// Changing the array's contents in place does not call this setter.
		/// </summary>
		public byte[] RowVersion { set => SetField(ref _rowVersion, value); get => _rowVersion; }
		
		public bool IsRead {set => SetField(ref _isRead, value); get => _isRead; }

		public bool ToProjectLeader {set => SetField(ref _toProjectLeader, value); get => _toProjectLeader; }

		public Budget Budget { get; set; }

		public User User { get; set; }
	}
}
