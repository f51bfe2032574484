	.file	"loop.c"
	.text
	.p2align 4
	.globl	sum
	.type	sum, @function
sum:
.LFB11:
	.cfi_startproc
	testl	%esi, %esi
	jle	.L4
	movslq	%esi, %rsi
	xorl	%edx, %edx
	leaq	(%rdi,%rsi,4), %rcx
	.p2align 4,,10
	.p2align 3
.L3:
	movl	(%rdi), %eax
	addq	$4, %rdi
	leal	(%rax,%rax,2), %eax
	addl	%eax, %edx
	cmpq	%rcx, %rdi
	jne	.L3
	movl	%edx, %eax
	ret
	.p2align 4,,10
	.p2align 3
.L4:
	xorl	%edx, %edx
	movl	%edx, %eax
	ret
	.cfi_endproc
.LFE11:
	.size	sum, .-sum
	.section	.rodata.str1.1,"aMS",@progbits,1
.LC3:
	.string	"sum\t%d %f\n"
	.section	.text.startup,"ax",@progbits
	.p2align 4
	.globl	main
	.type	main, @function
main:
.LFB12:
	.cfi_startproc
	subq	$72, %rsp
	.cfi_def_cfa_offset 80
	movdqa	.LC0(%rip), %xmm0
	movdqa	.LC1(%rip), %xmm2
	movq	%rsp, %rax
	leaq	64(%rsp), %rcx
	movq	%rax, %rdx
.L8:
	movdqa	%xmm0, %xmm1
	addq	$16, %rdx
	paddd	%xmm2, %xmm0
	movaps	%xmm1, -16(%rdx)
	cmpq	%rcx, %rdx
	jne	.L8
	pxor	%xmm0, %xmm0
	pxor	%xmm1, %xmm1
	cvtsi2sdl	12(%rsp), %xmm0
	mulsd	.LC2(%rip), %xmm0
.L9:
	movdqa	(%rax), %xmm2
	addq	$16, %rax
	pslld	$1, %xmm2
	paddd	-16(%rax), %xmm2
	paddd	%xmm2, %xmm1
	cmpq	%rax, %rcx
	jne	.L9
	movdqa	%xmm1, %xmm2
	leaq	.LC3(%rip), %rdi
	movl	$1, %eax
	psrldq	$8, %xmm2
	paddd	%xmm2, %xmm1
	movdqa	%xmm1, %xmm2
	psrldq	$4, %xmm2
	paddd	%xmm2, %xmm1
	movd	%xmm1, %esi
	call	printf@PLT
	xorl	%eax, %eax
	addq	$72, %rsp
	.cfi_def_cfa_offset 8
	ret
	.cfi_endproc
.LFE12:
	.size	main, .-main
	.section	.rodata.cst16,"aM",@progbits,16
	.align 16
.LC0:
	.long	0
	.long	1
	.long	2
	.long	3
	.align 16
.LC1:
	.long	4
	.long	4
	.long	4
	.long	4
	.section	.rodata.cst8,"aM",@progbits,8
	.align 8
.LC2:
	.long	0
	.long	1073217536
	.ident	"GCC: (Debian 12.2.0-14) 12.2.0"
	.section	.note.GNU-stack,"",@progbits
