/*
 * Row tied to a user and a project that holds the payer's ID, name, email and address along with
 * an amount and a currency. Amount is text, and since there is no [Table] attribute, the table
 * name follows the mapping conventions.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Ralrevio.Models.Tables
{
    public class PayPal
    {
        [Key]
        public long PayPalID { get; set; }
        public int UserID { get; set; }
        public string PayerID { get; set; }
        public string PayerName { get; set; }
        public string PayerEmail { get; set; }
        public string Address { get; set; }
        public string Amount { get; set; }
        public string Currency { get; set; }
        public DateTime CreatedDate { get; set; }
        public int ProjectID { get; set; }
    }
}
