/*
 * Row of the SprintNotes table holding a sprint's figures: completed and not-completed story
 * counts and sprint and average velocity, plus milestone and reason text. All four figures are
 * non-nullable ints, so an unset figure is 0. SprintReview carries the same figures, with
 * MajorMileStones and reasons for the two texts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    [Table("SprintNotes")]
    public class SprintNotes
    {
        [Key]
        public int SprintNotesID { get; set; }
        public int ProjectID { get; set; }
        public int StoriesCompleted { get; set; }
        public int StoriesNotCompleted { get; set; }
        public int SprintVelocity { get; set; }
        public int AverageVelocity { get; set; }
        public string MilestoneAccomplished { get; set; }
        public string Reason { get; set; }
        public int SprintID { get; set; }
        public bool IsActive { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreatedDT { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModifiedDT { get; set; }
    }
}
